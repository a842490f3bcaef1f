using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.SystemEventMonitor.Pages;
using Teldalia.Client.SystemEventMonitor;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;
using static Teldalia.Tests.Client.TestReflection;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // SEM3-SEM7 and SEM10-SEM12 on the session SystemEventMonitorTests starts.
    public partial class SystemEventMonitorTests
    {
        private static DeviceStatusModule DeviceStatus
        {
            get { return (DeviceStatusModule)Model.ClientModels.Select(m => m.ClientModule).First(m => m is DeviceStatusModule); }
        }

        private static PmodDeviceStatusModule DeviceStatusModel
        {
            get { return Field<PmodDeviceStatusModule>(DeviceStatus, "pmodDeviceStatus"); }
        }

        // A message box that a test does not answer (an error the program reports) is closed
        // and written out, so that it fails the test instead of hanging the run.
        private static void CloseMessageBoxes()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (sender, e) =>
            {
                foreach (CustomMessageBox box in Application.OpenForms.OfType<CustomMessageBox>().Where(f => f.Visible).ToList())
                {
                    Console.WriteLine("Message box closed: " + box.Text + " " + string.Join(" ", All(box).Select(c => c.Text)));
                    box.Close();
                }
            };
            timer.Start();
        }

        // Answers the next modal form of type T shown on this thread, as a user would.
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                answer(form);
            };
            timer.Start();
        }

        private static void Key(object module, string handler, object sender, Keys keys)
        {
            module.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(module, new object[] { sender, new KeyEventArgs(keys) });
        }

        // SEM3: a failure of the sample encoder shows in the failure list; Ctrl+A acknowledges
        // it, and the comment typed into its notes cell is stored on that acknowledgement.
        [Fact]
        public void FailureIsAcknowledgedWithAComment()
        {
            PmodDeviceStatusModule pmod = DeviceStatusModel;
            TeldaliaTreeList list = Field<TeldaliaTreeList>(DeviceStatus, "treeFailures");
            int id;
            using (TransactionTask task = new TransactionTask(pmod.DataModel))
            {
                id = task.AddEntity(new Failure { DeviceID = 1, DateTimeAdded = DateTime.UtcNow });
                task.Commit();
            }
            Failure failure = null;
            PumpUntil(() => (failure = pmod.Failures.FindByID(id)) != null && list.FindNodeByData(failure) != null, 10000);
            Assert.NotNull(list.FindNodeByData(failure));

            list.FocusNodeByData(failure);
            Key(DeviceStatus, "treeFailures_KeyDown", list, Keys.Control | Keys.A);
            PumpUntil(() => failure.CheckStatus != null, 10000);
            Assert.Equal((int)AlarmStatusEnum.Confirmed, failure.CheckStatus.AlarmStatusID);

            string comment = "sem3 " + Guid.NewGuid().ToString("N");
            list.FocusedColumn = Field<TreeListColumn>(DeviceStatus, "colFailureComment");
            DeviceStatus.GetType().GetMethod("treeFailures_ValidatingEditor", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(DeviceStatus, new object[] { list, new BaseContainerValidateEditorEventArgs(comment) });

            using (BranelorDataStore store = McsServerFixture.OpenDataStore())
                Assert.True(store.GetEntityList<FailureCheck>().Any(c => c.FailureID == id && c.AlarmStatusID == (int)AlarmStatusEnum.Confirmed && c.Notes == comment), "the acknowledgement with its comment");
        }

        // SEM2: the sample camera's lost signal in a storage server's health sample is recorded
        // by the model as a connection failure, which the view's connection counter counts; a
        // sample without it takes the count back to none.
        [Fact]
        public void ConnectionFailureOfACameraIsCountedByTheConnectionCounter()
        {
            PmodDeviceStatusModule pmod = DeviceStatusModel;
            DevExpress.XtraEditors.LabelControl counter = Field<DevExpress.XtraEditors.LabelControl>(DeviceStatus, "lblConnectionFailures");
            Server server = pmod.DataModel.Servers.First(s => s.StorageServer != null && s.StorageServer.ID == pmod.DataModel.Devices.First(d => d.ID == 2).StorageServerID);
            MethodInfo addHealthData = typeof(PmodDeviceStatusModule).GetMethod("AddHealthData", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(Server), typeof(Teldalia.Common.Watchdog.IHealthData) }, null);
            foreach (bool connected in new[] { false, true })
            {
                RecordingStatistics sample = new RecordingStatistics();
                RecordingDeviceStatistics camera = new RecordingDeviceStatistics { DeviceID = 2, IsConnected = connected, HasSignal = true };
                camera.SetThreshold(new RecordingStatisticsThreshold { RecordSignalLossDuration = 30 });
                sample.Devices.Add(camera);
                addHealthData.Invoke(pmod, new object[] { server, sample });
                typeof(PmodDeviceStatusModule).GetMethod("UpdateFailures", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pmod, null);
                string count = connected ? "0" : "1";
                PumpUntil(() => counter.Text == count, 5000);
                Assert.Equal(count, counter.Text);
            }
        }

        // SEM2: an interop server's health check names, beside the encoder's camera, a failing
        // channel of a device the data model no longer holds: the failures are rebuilt all the
        // same, the camera's among them; once the server itself is deleted, without its data.
        [Fact]
        public void FailuresAreRebuiltPastADeletedDeviceAndServer()
        {
            PmodDeviceStatusModule pmod = DeviceStatusModel;
            MethodInfo updateFailures = typeof(PmodDeviceStatusModule).GetMethod("UpdateFailures", BindingFlags.NonPublic | BindingFlags.Instance);
            Device camera = pmod.DataModel.Devices.First(d => d.ID == 2);
            int serverId;
            using (TransactionTask task = new TransactionTask(pmod.DataModel))
            {
                serverId = task.AddEntity(new Server { ServerType = ServerType.InteropServer, HostName = "", IP = "127.0.9." + new Random().Next(1, 250), Port = 1, Enabled = false });
                task.Commit();
            }
            HealthCheckData check = new HealthCheckData(1) { ConnectionStatus = HCConnectionStatus.Connected };
            foreach (int deviceId in new[] { 999999, camera.ID })
                check.RecordingStatuses.Add(new RecordingStatus { DeviceID = deviceId, IsFailed = true, FailUpdatedTime = DateTime.UtcNow });
            check.UpdateFailures(TimeSpan.Zero);
            Dictionary<int, Dictionary<string, List<HealthData>>> healthDatas = Field<Dictionary<int, Dictionary<string, List<HealthData>>>>(pmod, "dicHealthDatas");
            lock (healthDatas)
                healthDatas[serverId] = new Dictionary<string, List<HealthData>> { { ISHealthCategory.Checks.ToString(), new List<HealthData> { new HealthData(new HealthCheckDatas { check }) } } };
            try
            {
                updateFailures.Invoke(pmod, null);
                Assert.True(pmod.HaveFailure(FailureType.Recording, camera), "the camera's recording failure");
            }
            finally
            {
                using (TransactionTask task = new TransactionTask(pmod.DataModel))
                {
                    task.DeleteEntity<Server>(serverId);
                    task.Commit();
                }
            }
            updateFailures.Invoke(pmod, null);
            Assert.False(pmod.HaveFailure(FailureType.Recording, camera), "the deleted server's failure");
        }

        private static TeldaliaTreeList DeviceTree
        {
            get { return Field<TeldaliaTreeList>(DeviceStatus, "treeDevice"); }
        }

        // The device of the sample (1 the encoder, 2 its camera) focused in the device tree.
        private static Device FocusDevice(int id)
        {
            TeldaliaTreeList tree = DeviceTree;
            PumpUntil(() => tree.TreeData != null && tree.TreeData.Count > 0, 10000);
            Device device = DeviceStatusModel.DataModel.Devices.First(d => d.ID == id);
            Assert.NotNull(tree.FocusNodeByData(device));
            return device;
        }

        private static void Command(DeviceStatusCommandEnum command)
        {
            DeviceStatusModel.CommandsModel.ExecuteCommand(DeviceStatus, command, null);
            Pump(300);
        }

        private static Control DockPage(ClientDockPanelType type)
        {
            return Field<DockToolManager>(DeviceStatus, "dockToolManager1").GetDockPage(type);
        }

        // SEM4: the detail command docks the detail page on the focused encoder and starts the
        // health checker on the storage server that records it.
        [Fact]
        public void DetailInfoShowsTheDeviceAndChecksItsServer()
        {
            Device encoder = FocusDevice(1);
            Command(DeviceStatusCommandEnum.ShowDetailInfo);

            PageDeviceDetailInfo page = (PageDeviceDetailInfo)DockPage(ClientDockPanelType.DetailInfo);
            Assert.Same(encoder, page.SelectedEntity);
            Assert.Equal(encoder.StorageServer.Server.ID, DeviceStatusModel.HealthCheckerTarget.ID);
        }

        // SEM5: the live video command docks the live page, plays the focused camera in a tile and
        // gives it to the PTZ controller.
        [Fact]
        public void LiveVideoPlaysTheCameraWithItsPtzControl()
        {
            Device camera = FocusDevice(2);
            Command(DeviceStatusCommandEnum.ShowLiveVideo);

            PageLiveVideo page = (PageLiveVideo)DockPage(ClientDockPanelType.LiveVideo);
            Assert.True(camera.Camera == page.ActiveCamera, "the page's camera");
            Assert.True(Field<LiveView>(page, "liveView1").GetAllAssignedCameras().Any(c => c == camera.Camera), "the camera in a tile");
            Assert.True(camera.Camera == ((PTZControlBase)page.PtzControl).ActiveCamera, "the PTZ controller's camera");
            // The video stops, so that no tile plays on into the later tests.
            page.ActiveCamera = null;
        }

        // SEM6: the popup menu marks the selected encoder as being installed (stored through the
        // server's data, counted in the module) and back to in service.
        [Fact]
        public void RemoteMenuMarksTheDeviceInstalling()
        {
            Device encoder = FocusDevice(1);
            Click(DeviceStatus, "miStatusInstalling_ItemClick");
            PumpUntil(() => encoder.DeviceStatus == DeviceStatusType.Installing, 10000);
            using (BranelorDataStore store = McsServerFixture.OpenDataStore())
                Assert.Equal(DeviceStatusType.Installing, store.FindEntityInDB<Device>(1).DeviceStatus);

            Click(DeviceStatus, "miStatusNone_ItemClick");
            PumpUntil(() => encoder.DeviceStatus == DeviceStatusType.None, 10000);
            Assert.Equal(DeviceStatusType.None, encoder.DeviceStatus);
        }

        // The rows the device tree shows (its tree view's nodes).
        private static List<TreeNode> Shown(TreeNodeCollection nodes)
        {
            List<TreeNode> shown = new List<TreeNode>();
            foreach (TreeNode node in nodes)
            {
                shown.Add(node);
                shown.AddRange(Shown(node.Nodes));
            }
            return shown;
        }

        // SEM2: a device name typed in the find bar and Enter leave the matching camera with its
        // parents; the network-devices counter shows every row again.
        [Fact]
        public void FindFilterHidesTheDevicesThatDoNotMatch()
        {
            Device camera = FocusDevice(2);
            TreeView tree = DeviceTree;
            int all = Shown(tree.Nodes).Count;
            PageFindFilter find = Field<PageFindFilter>(DeviceStatus, "pageFindFilter1");
            ComboBox text = Field<ComboBox>(find, "comboText");
            Field<ComboBox>(find, "comboColumn").SelectedIndex = 0;
            Assert.Equal("DisplayText", find.FindFilterColumn.FieldName);

            text.Text = camera.DeviceName;
            Key(find, "comboText_KeyDown", text, Keys.Enter);
            List<TreeNode> shown = Shown(tree.Nodes);
            TreeListNode node = DeviceTree.FindNodeByData(camera);
            Assert.Contains(node, shown);
            Assert.True(shown.All(n => n == node || n.Nodes.Contains(node) || n.Nodes.Cast<TreeNode>().Any(c => c.Nodes.Contains(node))), "the camera and its parents only");
            Assert.True(shown.Count < all);

            Click(DeviceStatus, "picNetworkDevices_Click");
            Assert.Equal(all, Shown(tree.Nodes).Count);
        }

        // SEM6: a right-click on the camera opens the device tree's menu, which the module fills
        // for the device under the pointer (Ping among its items).
        [Fact]
        public void RightClickOnADeviceOpensTheDeviceMenu()
        {
            Device camera = FocusDevice(2);
            TeldaliaTreeList tree = DeviceTree;
            TreeListNode node = tree.FindNodeByData(camera);
            System.Drawing.Point point = new System.Drawing.Point(node.Bounds.Left + 5, node.Bounds.Top + node.Bounds.Height / 2);
            Cursor.Position = tree.PointToScreen(point);
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0) });
            Pump(300);

            DevExpress.XtraBars.PopupMenu menu = Field<DevExpress.XtraBars.PopupMenu>(DeviceStatus, "popupMenu1");
            Assert.True(menu.Opened, "the device menu");
            Assert.Contains(Field<ContextMenuStrip>(menu, "menu").Items.Cast<ToolStripItem>(), i => i.Available && i.Text == Field<DevExpress.XtraBars.BarItem>(DeviceStatus, "miCheckPing").Caption);
            menu.HidePopup();
        }

        // SEM7: the setting command on the encoder opens its storage server's health-check
        // options; an interval applied there is stored as the server's setting.
        [Fact]
        public void HealthCheckOptionsOfTheStorageServerAreApplied()
        {
            Device encoder = FocusDevice(1);
            int interval = 5 + new Random().Next(3000);
            Answer<SetupForm>(form =>
            {
                PageSSHelathCheckOption page = form.SetupPages.OfType<PageSSHelathCheckOption>().Single();
                Field<PmodSSHealthCheckOption>(page, "pmodOption").HealthCheckInterval = interval;
                page.GetType().GetMethod("pageButtons1_ButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(page, new object[] { null, new ButtonEventArgs(PageButton.Apply, null) });
                if (form.Visible) form.Close();
            });
            Command(DeviceStatusCommandEnum.ShowSetting);

            ServerSettingsManager settings = new ServerSettingsManager(McsServerFixture.OpenDataStore(), encoder.StorageServer.Server);
            Assert.Equal(interval, settings.StorageServer_HealthCheckInterval);
        }

        private static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, null });
            Pump(300);
        }

        // Answers the next file dialog with the given path, as a user typing it and saving.
        private static void AnswerFileDialog(string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Mono's file dialogs show in a CommonDialog+DialogForm.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().FullName.Contains("CommonDialog"));
                if (form == null) return;
                timer.Stop();
                List<Control> controls = All(form).ToList();
                controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                controls.OfType<Button>().First(b => b.Text.Contains("Save")).PerformClick();
            };
            timer.Start();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }

        // SEM11: the save command writes the device list to the file chosen, as CSV: every
        // device, with its children, those the find box filters out too.
        [Fact]
        public void DeviceListIsSavedToAFile()
        {
            FocusDevice(1);
            PageFindFilter find = Field<PageFindFilter>(DeviceStatus, "pageFindFilter1");
            Field<ComboBox>(find, "comboColumn").SelectedIndex = 0;
            Field<ComboBox>(find, "comboText").Text = "sem11 matches no device";
            Key(find, "comboText_KeyDown", null, Keys.Enter);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sem11-" + Guid.NewGuid().ToString("N") + ".csv");
            AnswerFileDialog(path);
            Answer<CustomMessageBox>(box => box.Close());
            Command(DeviceStatusCommandEnum.Save);
            PumpUntil(() => System.IO.File.Exists(path), 5000);
            find.ResetFilter();

            Assert.Contains("Encoder 1", System.IO.File.ReadAllText(path));
            Assert.Contains("Camera 1", System.IO.File.ReadAllText(path));
            System.IO.File.Delete(path);
        }

        // SEM11: a saved host list and failure list carry their columns' captions as the header.
        [Fact]
        public void SavedHostAndFailureListsCarryTheirCaptions()
        {
            Click("barItemHostStatus_ItemClick");
            HostStatusModule hosts = Opened<HostStatusModule>(ClientModuleType.HostStatus);
            string hostHeader = SavedHeader(hosts, HostStatusCommandEnum.Save);

            Click("barItemGeneralFailures_ItemClick");
            LogSearchModule failures = Opened<LogSearchModule>(ClientModuleType.FailureSearch);
            typeof(LogSearchModule).GetMethod("OpenNewLogs", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DateTime), typeof(System.Collections.IList) }, null)
                .Invoke(failures, new object[] { DateTime.Today, new List<Failure> { new Failure { DeviceID = 1, DateTimeAdded = DateTime.UtcNow } } });
            string failureHeader = SavedHeader(failures, LogSearchCommandEnum.Save);
            // The other tests open their modules by the same commands.
            Model.CloseClientModule(hosts.PresentationModel, false);
            Model.CloseClientModule(failures.PresentationModel, false);

            Assert.Equal("Address,User Name,User Real Name,Host Type,Server,Disconnected Time", hostHeader);
            Assert.Equal("Start Time,End Time,Related Device,Last User,Last Status,Last Notes", failureHeader);
        }

        private static T Opened<T>(ClientModuleType type) where T : IClientModuleEx
        {
            return Model.ClientModels.Select(m => m.ClientModule).OfType<T>().First(m => m.ClientModuleType == type);
        }

        // The first line of the CSV file that the module's save command writes.
        private static string SavedHeader(IClientModuleEx module, Enum save)
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sem11-" + Guid.NewGuid().ToString("N") + ".csv");
            AnswerFileDialog(path);
            Answer<CustomMessageBox>(box => box.Close());
            module.PresentationModel.CommandsModel.ExecuteCommand(module, save, null);
            PumpUntil(() => System.IO.File.Exists(path), 5000);
            string header = System.IO.File.ReadAllLines(path)[0];
            System.IO.File.Delete(path);
            return header;
        }

        // SEM12: the Config Manager command starts ConfigManager.exe with this session's user and
        // Media Control Server as its arguments, and brings it to the front without an exception.
        [Fact]
        public void ConfigManagerIsLaunchedWithTheSession()
        {
            HashSet<int> before = new HashSet<int>(System.Diagnostics.Process.GetProcesses().Select(p => p.Id));
            typeof(MainForm).GetMethod("barItemConfigManager_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mainForm, new object[] { null, null });
            string commandLine = null;
            int launched = 0;
            PumpUntil(() =>
            {
                foreach (string dir in System.IO.Directory.GetDirectories("/proc"))
                {
                    int pid;
                    if (!int.TryParse(System.IO.Path.GetFileName(dir), out pid) || before.Contains(pid)) continue;
                    try { commandLine = System.IO.File.ReadAllText(dir + "/cmdline").Replace('\0', ' '); }
                    catch (Exception) { continue; }
                    if (commandLine.Contains("ConfigManager.exe")) { launched = pid; return true; }
                }
                return false;
            }, 10000);
            if (launched > 0) System.Diagnostics.Process.GetProcessById(launched).Kill();

            Assert.Contains("ConfigManager.exe", commandLine);
            Assert.Contains("/username:" + Model.CurrentUser.UserName + " ", commandLine);
            Assert.Contains("/mcsport:" + Global.BRANELORConnection.Port, commandLine);
        }

        // SEM12: the programs the Config Manager and Remote Client items start stand beside
        // SystemEventMonitor.exe, where RunConfigManager and RunRemoteClient look for them (this
        // process finds them beside the tests).
        [Fact]
        public void LaunchedProgramsStandBesideTheProgram()
        {
            foreach (string program in new[] { "ConfigManager.exe", "RemoteClient.exe" })
                Assert.True(System.IO.File.Exists(SsServerFixture.RepoPath("Teldalia.Client.SystemEventMonitor", "bin", "Debug", "net48", program)), program);
        }

        // SEM10: the asset history module lists the sample site; its detail page shows the site's
        // asset history read from the database its settings name, and the save command writes it
        // to a file.
        [Fact]
        public void AssetHistoryOfASiteIsShownAndSaved()
        {
            Click("barItemAssetHistory_ItemClick");
            AssetHistoryModule module = (AssetHistoryModule)Model.ActiveModule;
            PmodAssetHistoryModule pmod = (PmodAssetHistoryModule)module.PresentationModel;
            TeldaliaTreeList sites = Field<TeldaliaTreeList>(module, "treeMain");
            PumpUntil(() => sites.TreeData != null && sites.TreeData.OfType<SiteInfo>().Any(i => i.SiteID == 900), 10000);
            sites.FocusNodeByData(sites.TreeData.OfType<SiteInfo>().First(i => i.SiteID == 900));
            pmod.CommandsModel.ExecuteCommand(module, AssetHistoryCommandEnum.ShowDetailInfo, null);

            PageAssetHistoryDetailInfo page = (PageAssetHistoryDetailInfo)Field<DockToolManager>(module, "dockToolManager1").GetDockPage(ClientDockPanelType.DetailInfo);
            PumpUntil(() => page.TreeList.Nodes.Count > 0, 10000);
            Assert.True(page.TreeList.Nodes.Cast<TreeListNode>().Any(n => ((AssetHistory)page.TreeList.GetDataRecordByNode(n)).Description == "Encoder 1 installed"), "the site's asset history");

            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sem10-" + Guid.NewGuid().ToString("N") + ".csv");
            AnswerFileDialog(path);
            Answer<CustomMessageBox>(box => box.Close());
            pmod.CommandsModel.ExecuteCommand(module, AssetHistoryCommandEnum.SaveAseetHistory, null);
            PumpUntil(() => System.IO.File.Exists(path), 5000);

            Assert.Contains("Encoder 1 installed", System.IO.File.ReadAllText(path));
            System.IO.File.Delete(path);
        }
    }
}
