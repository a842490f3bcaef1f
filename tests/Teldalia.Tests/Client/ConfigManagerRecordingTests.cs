using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Teldalia.Client.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Tests.MediaControlServer;
using SsServerFixture = Teldalia.Tests.StorageServer.SsServerFixture;
using Xunit;
using StorageVolume = Teldalia.Common.VideoSystem.Types.StorageInformations.StorageVolume;
using static Teldalia.Tests.Client.StoredEntities;
using static Teldalia.Tests.Client.TestReflection;

namespace Teldalia.Tests.Client
{
    // The Config Manager's server and recording jobs (CM4, CM5, CM10) through the presentation
    // models its pages drive (PageSSConnection, PageRecordingArchive, PageSSFailover,
    // PageISConnection, PageLPRServerConnection, PageRemoteBRANELOR, PageRecording, CopyScheduleForm).
    // Its writes through DataService.rem stop at the licence check, so the DataModel stands on the
    // server's own data store (the classes below that check); each test reads back what reached
    // the database through a fresh store.
    [Collection("Client")]
    public class ConfigManagerRecordingTests
    {
        private static BRANELORConnection connection;
        private static PmodConfigManager configManager;
        private static readonly Random random = new Random();

        public ConfigManagerRecordingTests(ClientServerFixture fixture)
        {
            if (configManager != null) return;
            SampleRows.Load(SsServerFixture.RepoPath("Teldalia.Client.ConfigManager", "Sample", "config-manager.sql"),
                SsServerFixture.RepoPath("Teldalia.Client.ConfigManager", "Sample", "config-manager-recording.sql"));
            connection = fixture.Connect(ClientApplicationType.ConfigManager);
            DataModel data = new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User);
            data.Initialize(ClientApplicationType.ConfigManager);
            typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, data);
            configManager = new PmodConfigManager(new ConfigManagerTestContext { Connection = connection });
        }

        private static List<T> StoredAll<T>(Predicate<T> match) where T : TeldaliaBase
        {
            List<T> found = new List<T>();
            using (BranelorDataStore store = McsServerFixture.OpenDataStore())
                foreach (T entity in store.GetEntityList<T>())
                    if (match(entity))
                        found.Add(entity);
            return found;
        }

        private static string UniqueIP()
        {
            lock (random)
                return string.Format("127.{0}.{1}.{2}", random.Next(1, 255), random.Next(1, 255), random.Next(1, 255));
        }

        [Fact]
        public void CM4_StorageServerIsAddedWithItsVolumeAndNetworkFolderAndItsBackupNeedsALicence()
        {
            string name = "Recorder " + DateTime.Now.Ticks % 100000000;
            Server server;
            using (PmodSSConnection model = new PmodSSConnection(configManager))
            {
                model.AddNew(TeldaliaNodeType.StorageServer);
                model.SelectedStorageServer.Name = name;
                model.SelectedServer.HostName = "";
                model.SelectedServer.IP = UniqueIP();
                model.SelectedServer.Enabled = false;
                // IsSaveOK asks the licence whether a storage server may be added (the licence
                // library refuses every key): the page's Apply goes on below it, to EndNew.
                model.EndNew();
                server = model.SelectedServer;
            }
            Teldalia.Common.Entities.StorageServer storedSS = Stored<Teldalia.Common.Entities.StorageServer>(s => s.Name == name);
            Assert.NotNull(storedSS);
            Assert.Equal(ServerType.StorageServer, Stored<Server>(s => s.ID == storedSS.ServerID).ServerType);

            // The volume the storage server reports (here this machine's root volume) is taken
            // for recording at 60 % of its size, as PageRecordingArchive's Recording Space tab does.
            StorageVolume volume = new StorageVolume();
            volume.LoadFromDriveInfo(new DriveInfo("/"));
            PmodRecordingArchive archive = new PmodRecordingArchive(configManager);
            archive.LoadData(server);
            PmodRecordingSpace space = new PmodRecordingSpace(archive);
            space.LoadData(volume.Name, new VolumeInformation(1, volume), server);
            Assert.False(space.UseRecordingStorage);
            space.EnableRecordingStorage(true);
            space.RecordingStorageSize = 60;
            Assert.True(space.IsSaveOK());
            space.SaveChanges();
            archive.Dispose();

            RecordingStorage storage = Stored<RecordingStorage>(r => r.StorageServerID == storedSS.ID);
            Assert.Equal(volume.Name, storage.RootPath);
            Assert.Equal(60, storage.MaximumRecordSpace);
            Assert.Equal(100, Stored<RecordingSpace>(r => r.RecordingStorageID == storage.ID).RecordingQuota);

            // A network folder to record to, as the archive page's Add Network Folder does.
            using (PmodNetworkFolder folder = new PmodNetworkFolder(configManager))
            {
                folder.AddNew(server);
                folder.SelectedNetworkDrive.NetworkPath = @"\\127.0.0.1\recordings";
                Assert.True(folder.IsSaveOK());
                folder.EndNew();
            }
            Assert.Equal(@"\\127.0.0.1\recordings", Stored<NetworkDrive>(n => n.StorageServerID == storedSS.ID).NetworkPath);

            // A backup storage server is a failover licence's to give: refused, nothing stored.
            List<ValidationError> errors = null;
            using (PmodSSFailover failover = new PmodSSFailover(configManager))
            {
                failover.ValidationError += e => errors = e;
                failover.LoadData(server);
                failover.SSNodeFailovers[0].FirstSSID = 1;
                Assert.NotNull(errors);
                failover.SaveChanges();
            }
            Assert.Null(Stored<SSFailover>(f => f.StorageServerID == storedSS.ID));
        }

        [Fact]
        public void CM5_InteropLprAndRemoteServersAreAdded()
        {
            string isIP = UniqueIP();
            using (PmodISConnection model = new PmodISConnection(configManager))
            {
                model.AddNew();
                model.HostName = "";
                model.IP = isIP;
                model.EnableRtspServer = true;
                model.RtspPort = 8554;
                Assert.True(model.IsSaveOK());
                model.EndNew();
            }
            Server interop = Stored<Server>(s => s.IP == isIP);
            Assert.Equal(ServerType.InteropServer, interop.ServerType);
            Assert.Equal(8746, interop.Port);
            Assert.NotNull(Stored<ServerSetting>(s => s.ServerID == interop.ID && s.Value == "8554"));

            string lprIP = UniqueIP();
            using (PmodLPRServerConnection model = new PmodLPRServerConnection(configManager))
            {
                model.AddNew();
                model.HostName = "";
                model.IP = lprIP;
                Assert.True(model.IsSaveOK());
                model.EndNew();
            }
            Server lpr = Stored<Server>(s => s.IP == lprIP);
            Assert.Equal(ServerType.LPRServer, lpr.ServerType);
            Assert.Equal(8750, lpr.Port);

            // A remote site's server (PageRemoteBRANELOR on PmodSSConnection, below the licence
            // check of its IsSaveOK): its password is stored as a hash.
            string remoteName = "Remote site " + DateTime.Now.Ticks % 100000000;
            using (PmodSSConnection model = new PmodSSConnection(configManager))
            {
                model.AddNew(TeldaliaNodeType.RemoteGateway);
                model.SelectedStorageServer.Name = remoteName;
                model.SelectedServer.HostName = "";
                model.SelectedServer.IP = UniqueIP();
                model.SelectedServer.Enabled = false;
                model.SelectedStorageServer.RemoteLogin = "operator";
                model.SelectedStorageServer.RemotePassword = "remote1!";
                model.EndNew();
            }
            Teldalia.Common.Entities.StorageServer remote = Stored<Teldalia.Common.Entities.StorageServer>(s => s.Name == remoteName);
            Assert.True(remote.IsRemoteServer);
            Assert.Equal(TeldaliaEncryption.GetMd5Hash("remote1!"), remote.RemotePassword);
            Assert.Equal(ServerType.RemoteGateway, Stored<Server>(s => s.ID == remote.ServerID).ServerType);
        }

        // CM5: a new LPR server given the host name of the one remote site's server that holds it
        // is refused on that host name.
        [Fact]
        public void CM5_LprServerWithTheHostNameOfARemoteServerIsRefused()
        {
            string hostName = "remote-" + DateTime.Now.Ticks % 100000000;
            int serverId;
            using (Teldalia.Common.Data.TransactionTask task = new Teldalia.Common.Data.TransactionTask(configManager.DataModel))
            {
                serverId = task.AddEntity(new Server { ServerType = ServerType.RemoteGateway, HostName = hostName, IP = UniqueIP(), Port = 8734, Enabled = false });
                task.Commit();
            }
            List<ValidationError> errors = null;
            try
            {
                using (PmodLPRServerConnection model = new PmodLPRServerConnection(configManager))
                {
                    model.ValidationError += e => errors = e;
                    model.AddNew();
                    model.UseHostName = true;
                    model.HostName = hostName;
                    Assert.False(model.IsSaveOK());
                }
            }
            finally
            {
                using (Teldalia.Common.Data.TransactionTask task = new Teldalia.Common.Data.TransactionTask(configManager.DataModel))
                {
                    task.DeleteEntity<Server>(serverId);
                    task.Commit();
                }
            }
            Assert.Equal(EntityField.Server_HostName.ToString(), Assert.Single(errors).PropertyName);
        }

        [Fact]
        public void CM10_SensorAlarmRecordingIsScheduledAndCopiedToAnotherCamera()
        {
            Device gateCamera = configManager.DataModel.Devices.FindByID(74);
            Device yardCamera = configManager.DataModel.Devices.FindByID(75);
            Device sensor = configManager.DataModel.Devices.FindByID(73);
            Schedule night = configManager.DataModel.Schedules.FindByID(70);

            using (PmodRecording model = new PmodRecording(configManager))
            {
                model.Load(gateCamera);
                RecordingSchedule schedule = model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, night.ID);
                if (schedule != null)
                {
                    // A run before this one left its schedule: removed first, as the page's
                    // remove button does (a camera's default schedule stays, without its
                    // triggers and alarm).
                    model.CurrentRecordingSchedule = schedule;
                    model.RemoveRecordingSchedules(schedule);
                    Assert.True(model.IsSaveOK());
                    model.SaveChanges();
                    model.Load(gateCamera);
                }

                schedule = model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, night.ID)
                    ?? model.AddNewRecordingSchedule(night);
                Assert.False(schedule.HasSensorInput);
                model.CurrentRecordingSchedule = schedule;
                schedule.HasSensorInput = true;
                model.UpdateRecordingSchedule(schedule, EntityField.RecordingSchedule_HasSensorInput);
                Assert.Single(model.AddSensorEvents(new SortedBindingList<ITeldaliaTreeNode> { sensor }));
                // The Alarm tab binds the schedule's alarm when a new one is added; a name is typed.
                model.NewAlarmAdded += (sender, e) => model.SelectedAlarm.AlarmName = "Gate sensor alarm";
                schedule.RaiseAlarm = true;
                model.UpdateRecordingSchedule(schedule, EntityField.RecordingSchedule_RaiseAlarm);
                Assert.True(model.IsSaveOK());
                model.SaveChanges();
            }

            Camera camera = gateCamera.Camera;
            RecordingSchedule stored = Stored<RecordingSchedule>(r => r.CameraID == camera.ID && r.ScheduleID == night.ID);
            Assert.True(stored.HasSensorInput);
            Assert.True(stored.RaiseAlarm);
            List<EventAction> eventActions = StoredAll<EventAction>(ea => ea.RecordingScheduleID == stored.ID);
            List<ActionTypeEnum> actions = new List<ActionTypeEnum>();
            foreach (EventAction eventAction in eventActions)
            {
                Assert.Equal((int)EventTypeEnum.SensorAck, Stored<Event>(e => e.EventID == eventAction.EventID).EventTypeID);
                ActionItem action = Stored<ActionItem>(a => a.ID == eventAction.ActionItemID);
                actions.Add((ActionTypeEnum)action.ActionTypeID);
                if (action.ActionTypeID == (int)ActionTypeEnum.TriggerAlarm)
                    Assert.Equal("Gate sensor alarm", Stored<Alarm>(a => a.ID == action.AlarmID).AlarmName);
            }
            actions.Sort();
            Assert.Equal(new[] { ActionTypeEnum.StartRecording, ActionTypeEnum.TriggerAlarm }, actions.ToArray());

            // The stored alarm (priority High) on the Alarm tab: Low picked in its box is applied.
            Alarm alarm;
            using (PmodRecording model = new PmodRecording(configManager))
            {
                model.Load(gateCamera);
                model.CurrentRecordingSchedule = model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, night.ID);
                alarm = model.SelectedAlarm;
                alarm.AlarmPriorityID = 2;
                Assert.True(model.IsUnsavedChanges);
                model.SaveChanges();
            }
            Assert.Equal(2, Stored<Alarm>(a => a.ID == alarm.ID).AlarmPriorityID);

            // CopyScheduleForm: the gate camera's schedules overwrite the yard camera's, with the
            // event and alarm settings; the copy is saved in the background. The page's grid has
            // a schedule focused.
            using (PmodRecording model = new PmodRecording(configManager))
            {
                model.Load(gateCamera);
                model.CurrentRecordingSchedule = model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, night.ID);
                CopyScheduleOption option = new CopyScheduleOption();
                option.CopyMethodType = CopyMethodType.Overwrite;
                option.IncludeContinuousRecordingSettings = true;
                option.IncludeEventRecordingSettings = true;
                option.IncludeAlarmSettings = true;
                option.TargetDevices.Add(yardCamera);
                ManualResetEvent copied = new ManualResetEvent(false);
                model.CopyRecordingSuccessed += (sender, e) => copied.Set();
                model.CopyRecordingSchedulesTo(option);
                Assert.True(copied.WaitOne(30000));
            }

            RecordingSchedule copy = Stored<RecordingSchedule>(r => r.CameraID == yardCamera.Camera.ID && r.ScheduleID == night.ID);
            Assert.True(copy != null, "no copy on the yard camera");
            Assert.True(copy.HasSensorInput);
        }

        // PageRecordingSensorTriggers' remove on one of two sensors of a schedule: the other
        // sensor still starts the recording. The second sensor is a copy of the sample's under a
        // new ID, so the edit is not saved.
        [Fact]
        public void CM10_SensorTriggerRemovedKeepsTheOtherSensorsRecordAction()
        {
            Device gateCamera = configManager.DataModel.Devices.FindByID(74);
            Device sensor = configManager.DataModel.Devices.FindByID(73);
            Device otherSensor = sensor.Clone();
            otherSensor.DeviceID = TeldaliaBase.GetNextTempID();
            using (PmodRecording model = new PmodRecording(configManager))
            {
                model.Load(gateCamera);
                RecordingSchedule schedule = model.AddNewRecordingSchedule(configManager.DataModel.Schedules.FindByID(70))
                    ?? model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, 70);
                model.CurrentRecordingSchedule = schedule;
                schedule.HasSensorInput = true;
                model.UpdateRecordingSchedule(schedule, EntityField.RecordingSchedule_HasSensorInput);
                model.AddSensorEvents(new SortedBindingList<ITeldaliaTreeNode> { sensor, otherSensor });
                model.RemoveSensorEvents(sensor);

                Assert.True(model.SensorTriggers.Count == 1 && model.SensorTriggers[0] == otherSensor);
                Assert.True(Field<SortedBindingList<EventAction>>(model, "clonedEventActions").FindByMethod(ea => ea.RecordingScheduleID == schedule.ID
                    && ea.Event.DeviceID == otherSensor.DeviceID && ea.ActionItem.ActionTypeEnum == ActionTypeEnum.StartRecording) != null,
                    "the other sensor no longer starts the recording");
            }
        }

        // The Recording Space tab's quotas on a storage server: a camera assigned to one quota is
        // not assigned to another as well. The edit is not saved.
        [Fact]
        public void CM4_CameraAssignedToOneQuotaIsNotAssignedToAnother()
        {
            Server server = configManager.DataModel.Servers.FindByID(70);
            StorageVolume volume = new StorageVolume();
            volume.LoadFromDriveInfo(new DriveInfo("/"));
            PmodRecordingArchive archive = new PmodRecordingArchive(configManager);
            archive.LoadData(server);
            PmodRecordingSpace space = new PmodRecordingSpace(archive);
            space.LoadData(volume.Name, new VolumeInformation(1, volume), server);
            space.EnableRecordingStorage(true);
            RecordingSpace first = space.CustomRecordingSpaces[0];
            RecordingSpace second = space.AddNewRecordingSpace(first);
            SortedBindingList<ITeldaliaTreeNode> cameras = new SortedBindingList<ITeldaliaTreeNode> { configManager.DataModel.Devices.FindByID(74) };

            Assert.Equal(1, space.AssignDeviceToRecordingSpace(first, cameras).Count);
            Assert.Equal(0, space.AssignDeviceToRecordingSpace(second, cameras).Count);
            Assert.Equal(0, second.ChildNodes.Count);
            archive.Dispose();
        }

        // PageRecordingAlarmTriggers' event list on a motion schedule with Raise Alarm: two events
        // ticked and Apply, then one unticked and Apply.
        [Fact]
        public void CM10_VideoAnalysisEventUntickedWithRaiseAlarmLosesItsAlarmItem()
        {
            Device gateCamera = configManager.DataModel.Devices.FindByID(74);
            Schedule night = configManager.DataModel.Schedules.FindByID(70);
            EventType unticked, kept;
            using (PmodRecording model = new PmodRecording(configManager))
            using (PageRecordingAlarmTriggers page = new PageRecordingAlarmTriggers())
            {
                model.Load(gateCamera);
                RecordingSchedule schedule = model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, night.ID);
                if (schedule != null)
                {
                    model.CurrentRecordingSchedule = schedule;
                    model.RemoveRecordingSchedules(schedule);
                    model.SaveChanges();
                    model.Load(gateCamera);
                }
                schedule = model.AddNewRecordingSchedule(night);
                model.CurrentRecordingSchedule = schedule;
                schedule.HasMotionInput = true;
                model.UpdateRecordingSchedule(schedule, EntityField.RecordingSchedule_HasMotionInput);
                schedule.RaiseAlarm = true;
                model.UpdateRecordingSchedule(schedule, EntityField.RecordingSchedule_RaiseAlarm);
                page.LoadData(model);
                unticked = model.VAEventTypes[0];
                kept = model.VAEventTypes[1];
                Tick(page, unticked, true);
                Tick(page, kept, true);
                model.SaveChanges();

                model.Load(gateCamera);
                model.CurrentRecordingSchedule = model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, night.ID);
                Tick(page, unticked, false);
                Assert.True(model.IsUnsavedChanges);
                model.SaveChanges();
            }

            RecordingSchedule stored = Stored<RecordingSchedule>(r => r.CameraID == gateCamera.Camera.ID && r.ScheduleID == night.ID);
            List<ActionItem> alarmItems = StoredAll<ActionItem>(a => a.RecordingScheduleID == stored.ID && a.ActionTypeID == (int)ActionTypeEnum.TriggerAlarm);
            Assert.Single(alarmItems);
            EventAction link = Stored<EventAction>(ea => ea.ActionItemID == alarmItems[0].ID);
            Assert.Equal(kept.EventTypeID, Stored<Event>(e => e.EventID == link.EventID).EventTypeID);
            Assert.DoesNotContain(StoredAll<EventAction>(ea => ea.RecordingScheduleID == stored.ID),
                ea => Stored<Event>(e => e.EventID == ea.EventID).EventTypeID == unticked.EventTypeID);
        }

        // The alarm resources page's priority list (PageAlarmResources on PmodResource): the sample's
        // priority named and applied there is listed by that name in the Alarm tab's priority box
        // (PageRecordingAlarm's lookup on PmodRecording.AlarmPriorities, showing AlarmPriorityName),
        // which had shown its old name.
        [Fact]
        public void CM10_PriorityNamedOnTheAlarmResourcesPageIsListedByThatNameOnTheAlarmTab()
        {
            string name = "Urgent " + DateTime.Now.Ticks % 100000000;
            Assert.NotEqual(name, configManager.DataModel.AlarmPriorities.FindByID(1).AlarmPriorityName);
            using (PmodResource resources = new PmodResource(configManager))
            {
                resources.Load();
                resources.GetResourceItems(TeldaliaNodeType.AlarmPriority).Find(i => ((AlarmPriority)i.EditableResource).ID == 1).CurrentResourceText = name;
                Assert.True(resources.IsUnsavedChanges);
                resources.SaveChanges();
            }

            Assert.Equal(name, Stored<ResourceText>(t => t.ResourceID == 82001).Text);
            using (PmodRecording model = new PmodRecording(configManager))
                Assert.Equal(name, model.AlarmPriorities.FindByID(1).AlarmPriorityName);
        }

        // A click on the event's check box: its row takes the focus and the column's check edit
        // tells of the new state.
        private static void Tick(PageRecordingAlarmTriggers page, EventType eventType, bool ticked)
        {
            TeldaliaTreeList events = Field<TeldaliaTreeList>(page, "lstVAEvents");
            events.FocusedNode = events.FindNodeByData(eventType);
            page.GetType().GetMethod("checkAlarmAllowLog_EditValueChanged", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(page, new object[] { new DevExpress.XtraEditors.CheckEdit { Checked = ticked }, EventArgs.Empty });
        }

        [Fact]
        public void CM10_ScheduleIsCopiedToACameraCheckedInTheCopyFormsTargetTree()
        {
            Device gateCamera = configManager.DataModel.Devices.FindByID(74);
            Device yardCamera = configManager.DataModel.Devices.FindByID(75);
            Schedule night = configManager.DataModel.Schedules.FindByID(70);
            // The gate camera records on the night schedule, the yard camera not (yet).
            foreach (Device camera in new[] { gateCamera, yardCamera })
                using (PmodRecording model = new PmodRecording(configManager))
                {
                    model.Load(camera);
                    RecordingSchedule schedule = model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, night.ID);
                    if (camera == gateCamera && schedule == null) model.AddNewRecordingSchedule(night);
                    else if (camera == yardCamera && schedule != null)
                    {
                        model.CurrentRecordingSchedule = schedule;
                        model.RemoveRecordingSchedules(schedule);
                    }
                    Assert.True(model.IsSaveOK());
                    model.SaveChanges();
                }
            Assert.Null(Stored<RecordingSchedule>(r => r.CameraID == yardCamera.Camera.ID && r.ScheduleID == night.ID));

            // PageRecording's Copy button: the form lists the cameras of the custom groups (not the
            // gate camera itself); the yard camera is checked and Copy Schedules pressed.
            using (PmodRecording model = new PmodRecording(configManager))
            using (CopyScheduleForm form = new CopyScheduleForm(configManager, gateCamera))
            {
                model.Load(gateCamera);
                model.CurrentRecordingSchedule = model.RelatedRecordingSchedules.Find(EntityField.RecordingSchedule_ScheduleID, night.ID);
                form.Show();
                TeldaliaTreeList targets = Field<TeldaliaTreeList>(form, "lstCustomGroups");
                Assert.Null(targets.FindNodeByData(gateCamera));
                targets.FindNodeByData(yardCamera).Checked = true;
                DevExpress.XtraEditors.SimpleButton copy = Field<DevExpress.XtraEditors.SimpleButton>(form, "butCopySchedules");
                Assert.True(copy.Enabled);
                copy.PerformClick();
                Assert.Equal(new[] { yardCamera }, form.CopyScheduleOption.TargetDevices.ToArray());
                ManualResetEvent copied = new ManualResetEvent(false);
                model.CopyRecordingSuccessed += (sender, e) => copied.Set();
                model.CopyRecordingSchedulesTo(form.CopyScheduleOption);
                Assert.True(copied.WaitOne(30000));
            }
            Assert.NotNull(Stored<RecordingSchedule>(r => r.CameraID == yardCamera.Camera.ID && r.ScheduleID == night.ID));
        }
    }
}
