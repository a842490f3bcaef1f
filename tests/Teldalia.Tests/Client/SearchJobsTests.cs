using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.Interfaces;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.Search;
using Teldalia.Client.Search.Pages;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;
using static Teldalia.Tests.Client.TestReflection;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The Search module's jobs below the Remote Client's licence check, through the module's own
    // pages and models over a logged-in session (as RemoteClientTests: the session logs in as the
    // Config Manager, the Remote Client's own login being refused by the licence).
    [Collection("SS")]
    public class SearchJobsTests
    {
        private const int CameraDeviceID = 2;
        private const int OtherCameraDeviceID = 72;

        private readonly SsServerFixture ss;

        public SearchJobsTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        // onServerStore: the session's data model stands on the server's own data store (the
        // classes below the licence check of DataService.rem), so the module's writes are stored.
        private BRANELORConnection Connect(bool onServerStore = false)
        {
            SSDataStore store;
            ss.LocalSystem(out store);
            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, SsServerFixture.Host, 8738, "admin", "", McsServerFixture.PasswordHash(""), false);
            if (onServerStore)
                typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(connection, new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User));
            VideoManager video = new VideoManager(connection.Data, null, connection.EventService);
            typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, video);
            video.StartVideoServices();
            connection.Data.Initialize(ClientApplicationType.ConfigManager);
            return connection;
        }

        // The Search module opened by the main model in a window, as SR1 opens it.
        private static PmodSearch OpenSearch(BRANELORConnection connection, Form form)
        {
            object context = Activator.CreateInstance(typeof(RemoteClientTests).GetNestedType("SessionContext", BindingFlags.NonPublic), connection);
            PmodRemoteClient main = new PmodRemoteClient((IRemoteClientContext)context);
            PmodSearch search = (PmodSearch)main.OpenNewClientModule(ClientModuleType.Search, null);
            form.Controls.Add(new SearchModule(search) { Dock = DockStyle.Fill });
            form.Show();
            Pump(500);
            return search;
        }

        // SR2: in the smart search page a region is drawn over the camera's tile and a motion
        // search is started over the recorded span, as the option page's start does: the storage
        // server's playback runs through the motion detector with the region, and the seconds
        // with motion come back listed in the smart result panel.
        [Fact]
        public void MotionFoundInTheDrawnRegionIsListed()
        {
            SSDataStore store;
            Teldalia.Servers.StorageServer.SubSystems.SSServerProxy proxy;
            // two recordings of two seconds, one after the other
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            ss.RecordCamera(out store, out proxy);
            using (BRANELORConnection connection = Connect())
            using (Form form = new Form { ClientSize = new Size(1000, 700) })
            {
                PmodSearch search = OpenSearch(connection, form);
                SearchModule module = (SearchModule)form.Controls[0];
                Device camera = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                search.SearchInLive(camera, recorded);
                Pump(500);
                ISearchModule statusPage = search.ActiveSearchPage;

                // The module opens the smart page as its search type changes; the page's LoadData
                // ends in a WMI query of the Windows version, which Mono does not implement: the
                // page is made ready and shown as the module's LoadSearchPage goes on to do.
                Assert.Throws<NotImplementedException>(() => search.SearchType = SearchTypeEnum.Smart);
                PageSmartSearch page = new PageSmartSearch();
                IMediaController controller = Field<System.Collections.Generic.Dictionary<SearchPageType, IMediaController>>(module, "dicMediaControllers")[SearchPageType.Smart];
                page.Initialize(search, controller, statusPage.DisplayControl.StreamSessionID);
                Assert.Throws<NotImplementedException>(() => page.LoadData(statusPage.SelectedCamera, statusPage.SearchTime));
                controller.PlaySpeed = 100;
                search.AddSearchModule(SearchPageType.Smart, page);
                Control panel = Field<Control>(module, "panSearchPage");
                panel.Controls.Add(page);
                page.Dock = DockStyle.Fill;
                search.ActiveSearchPage = page;
                Pump(500);

                // a rectangle drawn on the tile, which the page hands to the detector as it does
                // with each region added
                Field<Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl>(page, "drawingControl").LoadAreaFrom(Teldalia.Client.Shared.Controls.DrawingControl.DrawToolType.Rectangle, "R1",
                    new System.Collections.Generic.List<Point> { new Point(10, 10), new Point(100, 10), new Point(100, 100), new Point(10, 100) }, true);
                typeof(PageSmartSearch).GetMethod("ChangedArea", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
                // three recorded seconds, whose frames change at each whole second
                typeof(PageSmartSearch).GetMethod("pageSmartOption1_SmartSearchStartEVent", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(page, new object[] { new SmartSearchStartEventArgs(recorded, recorded.AddSeconds(3), 10, 40, 30, true, false) });
                PmodSmartSearch model = page.PresentationModel;
                System.Collections.Generic.List<DateTime> frames = new System.Collections.Generic.List<DateTime>();
                System.Collections.Generic.HashSet<string> sessions = new System.Collections.Generic.HashSet<string>();
                Teldalia.Common.VideoSystem.Services.VideoAdapterBase.OnStreamHandler onStream = (proxyID, session, device, width, height, time, type, size, data, play) =>
                {
                    lock (frames) sessions.Add(session + ":" + device + ":" + play);
                    if (device == CameraDeviceID)
                        lock (frames) frames.Add(Teldalia.Common.VideoSystem.Types.BasicTypes.StringToDateTime(time));
                };
                Teldalia.Common.VideoSystem.Services.VideoAdapterCOM.Instance.OnStream += onStream;
                bool ended;
                try
                {
                    ended = PumpUntil(() => !model.MotionSearchStatus, 15000);
                }
                finally
                {
                    Teldalia.Common.VideoSystem.Services.VideoAdapterCOM.Instance.OnStream -= onStream;
                }
                lock (frames)
                    Assert.True(ended, string.Format("the search did not reach its end: playing {0}, results {1}, {2} frames {3:O}..{4:O}, range {5:O}..{6:O}, regions {7}",
                        model.Playing, model.MotionResult.Count, frames.Count, frames.Count > 0 ? frames.Min() : DateTime.MinValue, frames.Count > 0 ? frames.Max() : DateTime.MinValue,
                        model.StartDateTime, model.EndDateTime, Field<Teldalia.Client.Shared.Controls.DrawingControl.DrawingControl>(page, "drawingControl").GraphicsList.Count)
                        + string.Format(", view session {0} (status {1}), camera in view {2}, play mode {3}, streams seen {4}",
                        Field<SearchView>(page, "searchView").StreamSessionID, statusPage.DisplayControl.StreamSessionID, Field<SearchView>(page, "searchView").IsExistAssignedCameraOnTileBindings(),
                        Field<SearchView>(page, "searchView").PlayMode, string.Join(" ", sessions)) + EngineSession(Field<SearchView>(page, "searchView").StreamSessionID));

                Teldalia.Common.VideoSystem.Library.VideoAnalysis.VMDLibrary detector = Field<Teldalia.Common.VideoSystem.Library.VideoAnalysis.VMDLibrary>(page, "vmdLibrary");
                lock (frames)
                    Assert.True(model.MotionResult.Count > 0, string.Format("no motion: detector {0}, setup {1}, analysed {2}, {3} frames {4:O}..{5:O}, streams {6}",
                        detector.IsInitialized, detector.SetupData != null ? detector.SetupData.Width + "x" + detector.SetupData.Height + " " + string.Join(";", detector.SetupData.VAItems.Select(i => string.Join(",", i.VAPoints.Select(v => v.X + " " + v.Y)))) : "none",
                        detector.AnalyzedImageSize, frames.Count, frames.Count > 0 ? frames.Min() : DateTime.MinValue, frames.Count > 0 ? frames.Max() : DateTime.MinValue, string.Join(" ", sessions)));
                Assert.All(model.MotionResult.Keys, second => Assert.InRange(second, recorded.AddSeconds(-1), recorded.AddSeconds(4)));
                PageSmartResult result = Assert.IsType<PageSmartResult>(Field<System.Collections.Generic.Dictionary<ClientDockPanelType, Control>>(module, "dicDockPages")[ClientDockPanelType.SmartSearch]);
                Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList rows = Field<Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList>(result, "lstSmartResult");
                Assert.True(PumpUntil(() => rows.Nodes.Count > 0, 5000), "no result listed");
            }
        }

        private static string EngineSession(int id)
        {
            object engine = typeof(Teldalia.Common.VideoSystem.Services.VideoAdapterCOM).GetField("_COMObject", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Teldalia.Common.VideoSystem.Services.VideoAdapterCOM.Instance);
            IDictionary sessions = (IDictionary)engine.GetType().GetField("_sessions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
            if (!sessions.Contains(id)) return ", engine: no session";
            object session = sessions[id];
            Func<string, object> f = name => session.GetType().GetField(name).GetValue(session);
            return string.Format(", engine: type {0} playing {1} at {2:O} to {3:O} devices {4}", f("Type"), f("Playing"), f("Position"), f("PlayTo"),
                string.Join(",", ((IDictionary)f("Devices")).Keys.Cast<object>()));
        }

        // SR3: the status page's "add bookmark" over the camera's tile opens the module's bookmark
        // dialog on a new bookmark of the tile's view; its OK saves it through the bookmark model
        // to the Media Control Server, whose writes stay behind its licence check: the refusal
        // comes back to the model and nothing is stored.
        [Fact]
        public void BookmarkOfTheTileReachesTheServerWhichRefusesItWithoutLicence()
        {
            SSDataStore store;
            Teldalia.Servers.StorageServer.SubSystems.SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            string name = "SR3 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (BRANELORConnection connection = Connect())
            using (Form form = new Form { ClientSize = new Size(1000, 700) })
            {
                PmodSearch search = OpenSearch(connection, form);
                search.SearchInLive(connection.Data.FindEntityByID<Device>(CameraDeviceID), recorded);
                Pump(500);
                PageStatusSearch page = Assert.IsType<PageStatusSearch>(search.ActiveSearchPage);
                System.Collections.Generic.List<Exception> refused = new System.Collections.Generic.List<Exception>();
                search.PmodBookmark.MessageRaised += (sender, e) => refused.AddRange(e.Messages.Select(m => m.Exception));

                // the user names the bookmark in the dialog and confirms it, then the message that
                // follows is closed
                bool named = false;
                System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                user.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToList())
                    {
                        Teldalia.Client.Shared.Pages.PageBookmark dialog = open.Controls.Count > 0 ? Find<Teldalia.Client.Shared.Pages.PageBookmark>(open) : null;
                        if (dialog != null && !named)
                        {
                            named = true;
                            Field<TextBox>(dialog, "txtName").Text = name;
                            typeof(Teldalia.Client.Shared.Pages.PageBookmark).GetMethod("ok_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                        }
                        else if (dialog == null)
                            open.Close();
                    }
                };
                user.Start();
                try
                {
                    typeof(PageStatusSearch).GetMethod("miAddBookmark_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
                }
                finally
                {
                    user.Stop();
                }

                Assert.True(named);
                Exception refusal = Assert.Single(refused);
                while (refusal.InnerException != null && !refusal.Message.Contains("license"))
                    refusal = refusal.InnerException;
                Assert.Contains("license", refusal.Message);
                Assert.Equal(CameraDeviceID, connection.Data.FindEntityByID<Camera>(search.PmodBookmark.SelectedViewLayout.TileAssignments[0].CameraID).DeviceID);
            }
            using (BRANELORConnection other = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, SsServerFixture.Host, 8738, "admin", "", McsServerFixture.PasswordHash(""), false))
                Assert.Null(other.Data.GetEntityList<Bookmark>().Find(EntityField.Bookmark_Name, name));
        }

        // SR3: a bookmark of the camera's tile over two recorded seconds, stored below the licence
        // check, is listed in the module's Bookmarks panel; a double-click on it, and then its
        // Apply, open its view with the camera and select its range on the timeline.
        [Fact]
        public void StoredBookmarkOpensFromTheBookmarksPanel()
        {
            SSDataStore store;
            Teldalia.Servers.StorageServer.SubSystems.SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            using (BRANELORConnection connection = Connect(true))
            using (Form form = new Form { ClientSize = new Size(1000, 700) })
            {
                PmodSearch search = OpenSearch(connection, form);
                Device camera = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                search.SearchInLive(camera, recorded);
                Pump(500);
                PageStatusSearch page = Assert.IsType<PageStatusSearch>(search.ActiveSearchPage);
                Bookmark bookmark = (Bookmark)search.PmodBookmark.AddNew(recorded, recorded.AddSeconds(2), page.DisplayControl);
                bookmark.Name = "SR3 " + Guid.NewGuid().ToString("N").Substring(0, 8);
                search.PmodBookmark.SaveData();
                bookmark = connection.Data.GetEntityList<Bookmark>().Find(EntityField.Bookmark_Name, bookmark.Name);
                search.CommandsModel.ExecuteCommand(this, Teldalia.Client.Shared.Commands.CommandEnum.ShowDockPanel,
                    new Teldalia.Client.Shared.Commands.ShowDockPanelEventArgs(ClientDockPanelType.Bookmarks, true));
                Pump(500);
                Control panel = Field<System.Collections.Generic.Dictionary<ClientDockPanelType, Control>>(form.Controls[0], "dicDockPages")[ClientDockPanelType.Bookmarks];
                Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList list = Field<Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList>(panel, "lstBookmarks");
                PageVideoInformation timeline = Field<PageVideoInformation>(page, "pageVideoInformation1");
                Action[] opens =
                {
                    () => typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(list, new object[] { new TreeNodeMouseClickEventArgs(list.FindNodeByData(bookmark), MouseButtons.Left, 2, 0, 0) }),
                    () => { list.FocusedNode = list.FindNodeByData(bookmark); Field<SimpleButton>(panel, "butApply").PerformClick(); },
                };
                foreach (Action open in opens)
                {
                    search.CommandsModel.ExecuteCommand(this, Teldalia.Client.Shared.Commands.CommandEnum.ClearAllAssignedCameras, null);
                    timeline.ResetSelection();
                    Pump(300);
                    open();
                    Pump(500);
                    Assert.Contains(camera, page.GetAssignedDevices());
                    Assert.Equal(new[] { bookmark.LocalStartTime, bookmark.LocalEndTime }, new[] { timeline.SelectionStartTime, timeline.SelectionEndTime });
                }
            }
        }

        // SR3: a bookmark as the client receives it from the server (deserialized) shows the start
        // time the user gives it in the bookmark page, not the one it came with.
        [Fact]
        public void EditedStartOfAReceivedBookmarkIsShown()
        {
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            var stream = new System.IO.MemoryStream();
            DateTime start = new DateTime(2026, 1, 1, 8, 0, 0, DateTimeKind.Utc);
            formatter.Serialize(stream, new Bookmark(null, null, "b", "", start, start.AddHours(1), false, null));
            stream.Position = 0;
            Bookmark bookmark = (Bookmark)formatter.Deserialize(stream);
            DateTime edited = bookmark.LocalStartTime.AddMinutes(30);
            bookmark.LocalStartTime = edited;
            Assert.Equal(edited, bookmark.LocalStartTime);
        }

        // SR1's preview search: the ribbon's Preview opens the module's preview page on the
        // status page's camera and session. At the level of ten seconds, the tile whose span
        // starts inside the recorded two seconds shows the frame recorded at its start, and the
        // later tiles, whose spans are not recorded, show none.
        [Fact]
        public void PreviewTileWhoseSpanStartIsRecordedShowsThatFrame()
        {
            while (DateTime.UtcNow.Second % 10 != 8 || DateTime.UtcNow.Millisecond < 500)
                Thread.Sleep(20);
            SSDataStore store;
            Teldalia.Servers.StorageServer.SubSystems.SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            DateTime spanStart = new DateTime(recorded.Ticks - recorded.Ticks % (10 * TimeSpan.TicksPerSecond), DateTimeKind.Utc).AddSeconds(10);
            using (BRANELORConnection connection = Connect())
            using (Form form = new Form { ClientSize = new Size(1000, 700) })
            {
                PmodSearch search = OpenSearch(connection, form);
                search.SearchInLive(connection.Data.FindEntityByID<Device>(CameraDeviceID), recorded);
                Pump(500);
                search.CommandsModel.ExecuteCommand(this, Teldalia.Client.Shared.Commands.CommandEnum.ShowPreviewSearchList, null);
                PreviewPanel panel = Field<PreviewPanel>(Assert.IsType<PagePreviewSearch>(search.ActiveSearchPage), "previewPanel");
                panel.SetSearchTime(spanStart);
                panel.LevelChange(PreviewEnum.Second10);

                // the first tile is selected once the last tile's image is handed on
                Assert.True(PumpUntil(() => panel.CurrentTiles[0].Selected, 8000));
                TileForPreview tile = panel.CurrentTiles.Single(t => t.StartTime == spanStart);
                Assert.True(tile.HavePreviewImage);
                Assert.InRange(tile.PreviewImageTime, recorded, spanStart);
                Assert.DoesNotContain(panel.CurrentTiles, t => t.StartTime > spanStart && t.HavePreviewImage);
                using (Bitmap image = (Bitmap)tile.SaveImage())
                    Assert.Equal((byte)(tile.PreviewImageTime.Ticks / TimeSpan.TicksPerSecond), image.GetPixel(image.Width / 2, image.Height / 2).R);

                // a camera double-clicked in the tree becomes the page's camera
                Device other = connection.Data.FindEntityByID<Device>(OtherCameraDeviceID);
                DoubleClickInTree((SearchModule)form.Controls[0], other);
                Assert.Same(other, panel.Device);
            }
        }

        // SR1: a tile double-clicked at the hour level opens the ten-minute grid with no tile
        // selected; the preview page still names a display (the first tile's), as the hotspot
        // panel asks it.
        [Fact]
        public void PreviewPageWithNoTileSelectedNamesTheFirstTilesDisplay()
        {
            using (BRANELORConnection connection = Connect())
            using (Form form = new Form { ClientSize = new Size(1000, 700) })
            {
                PmodSearch search = OpenSearch(connection, form);
                search.SearchInLive(connection.Data.FindEntityByID<Device>(CameraDeviceID), DateTime.UtcNow);
                Pump(500);
                search.CommandsModel.ExecuteCommand(this, Teldalia.Client.Shared.Commands.CommandEnum.ShowPreviewSearchList, null);
                PreviewPanel panel = Field<PreviewPanel>(Assert.IsType<PagePreviewSearch>(search.ActiveSearchPage), "previewPanel");
                typeof(PreviewPanel).GetMethod("tile_DoLevelUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { panel.CurrentTiles[0], EventArgs.Empty });
                Assert.Equal(PreviewEnum.Minutes10, panel.CurrentLevel);
                Assert.Equal(-1, panel.SelectedChannel);
                Assert.Same(panel.CurrentTiles[0].DisplayControl, search.ActiveSearchPage.DisplayControl);
            }
        }

        // SR1: a camera double-clicked in the module's tree opens in the status page.
        [Fact]
        public void CameraDoubleClickedInTheTreeOpensInTheStatusPage()
        {
            using (BRANELORConnection connection = Connect())
            using (Form form = new Form { ClientSize = new Size(1000, 700) })
            {
                PmodSearch search = OpenSearch(connection, form);
                Device camera = connection.Data.FindEntityByID<Device>(OtherCameraDeviceID);
                DoubleClickInTree((SearchModule)form.Controls[0], camera);
                Pump(500);
                Assert.Contains(camera, Assert.IsType<PageStatusSearch>(search.ActiveSearchPage).GetAssignedDevices());
            }
        }

        private static void DoubleClickInTree(SearchModule module, Device device)
        {
            typeof(SearchModule).GetMethod("systemViewer1_TreeNodeDoubleClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(module, new object[] { device });
        }

        // SR4: the failover history page, asked for the camera, searches the failovers of the
        // storage server its encoder fails over from (the Media Control Server's failover history
        // search) and lists them. The failover row is the one the Media Control Server writes when
        // a storage server fails (MCS8), put in the database here.
        [Fact]
        public void FailoverHistoryOfTheCameraIsListed()
        {
            Device camera;
            int historyID, failoverID;
            DateTime started = DateTime.Now.AddHours(-2);
            using (IDbDataService db = McsServerFixture.OpenDbDataService())
            {
                camera = db.GetSafeEntityList<Device>(false).First(d => d.ID == CameraDeviceID);
                failoverID = db.AddEntity(new SSFailover { StorageServerID = 1, DeviceID = camera.ParentDeviceID, FailoverSSID = 1, Sequence = 99 });
                historyID = db.AddEntity(new FailoverHistory
                {
                    FailedSSID = 1, FailoverSSID = 1, FailoverStartTime = started, FailoverActiveTime = started.AddMinutes(1),
                    FailoverStopTime = started.AddMinutes(30), Description = "SR4"
                });
            }
            try
            {
                using (BRANELORConnection connection = Connect())
                using (Form form = new Form { ClientSize = new Size(800, 600) })
                {
                    // as RemoteClientContext's start subscribes the session to its log searches
                    connection.DefaultSubscribeToLogSearch();
                    PageFailoverHistory page = new PageFailoverHistory { Dock = DockStyle.Fill };
                    form.Controls.Add(page);
                    form.Show();
                    page.LoadData(connection);

                    page.SetSelectedDevice(connection.Data.FindEntityByID<Device>(CameraDeviceID));
                    Field<SimpleButton>(page, "btnSearch").PerformClick();
                    Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList list = Field<Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList>(page, "lstFailoverHistory");
                    Assert.True(PumpUntil(() => list.TreeData != null && list.TreeData.Count > 0, 10000), "no failover listed");
                    FailoverHistory listed = Assert.Single(list.TreeData.Cast<FailoverHistory>(), h => h.ID == historyID);
                    Assert.Equal("SR4", listed.Description);
                    page.Dispose();
                }
            }
            finally
            {
                using (IDbDataService db = McsServerFixture.OpenDbDataService())
                {
                    db.DeleteEntity<FailoverHistory>(historyID);
                    db.DeleteEntity<SSFailover>(failoverID);
                }
            }
        }

        // The smart search's scan window closed before a scan was loaded into it, as the page
        // does when the scan's loading failed: the window goes without an error.
        [Fact]
        public void SmartScanWindowClosedBeforeItsScanWasLoaded()
        {
            new Teldalia.Client.Search.Controls.SmartNonDisplayForm().Dispose();
        }
    }
}
