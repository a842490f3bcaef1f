using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Library.VideoAnalysis;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Tests.MediaControlServer;
using Xunit;
using static Teldalia.Tests.Client.TestReflection;

namespace Teldalia.Tests.Client
{
    // The Config Manager's device video jobs (CM9) and the Interop Server channels of CM5, through
    // the presentation models of their pages (PageCameraMulticast, PageVideoNew, PageAssociatedAudios,
    // PageProximityCameras, PageTrackingGroupMembers) as the pages drive them, CM5, the proximity
    // cameras' find tree and the interlocking through PageISChannels, PageProximityCameras and
    // PageInterlockingDevice themselves. As in ConfigManagerPageTests, the writes through DataService.rem stop
    // at the licence check, so the data model stands on the Media Control Server's own store, and
    // each test reads back what reached the database through a fresh store. The sample (Teldalia.Client.ConfigManager/Sample/video.sql) holds camera 53,
    // microphone 52, tracking group 120 and Interop Server 95.
    [Collection("Client")]
    public class ConfigManagerVideoTests
    {
        private static BRANELORConnection connection;
        private static PmodConfigManager configManager;

        public ConfigManagerVideoTests(ClientServerFixture fixture)
        {
            if (configManager != null) return;
            SampleRows.Load(Teldalia.Tests.StorageServer.SsServerFixture.RepoPath("Teldalia.Client.ConfigManager", "Sample", "video.sql"));
            connection = fixture.Connect(ClientApplicationType.ConfigManager);
            DataModel data = new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User);
            data.Initialize(ClientApplicationType.ConfigManager);
            typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, data);
            configManager = new PmodConfigManager(new ConfigManagerTestContext { Connection = connection });
        }

        private static Device Device(int id)
        {
            return configManager.DataModel.Devices.FindByID(id);
        }

        private static SortedBindingList<T> Stored<T>(Predicate<T> match) where T : TeldaliaBase
        {
            using (BranelorDataStore store = McsServerFixture.OpenDataStore())
                return store.GetEntityList<T>().FilterByMethod(match);
        }

        private static void Raise(Control page, string handler)
        {
            page.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
        }

        private static void NoError(PmodPageBase model, Action action)
        {
            Exception error = null;
            model.MessageRaised += (sender, e) => error = e.Messages[0].Exception;
            action();
            Assert.Null(error);
        }

        [Fact]
        public void CM9_StreamAndMulticastSettingsOfACameraAreSaved()
        {
            int port = 5000 + (int)(DateTime.Now.Ticks % 1000);
            using (PmodCameraMulticast model = new PmodCameraMulticast(configManager))
            {
                model.LoadData(Device(53));
                Assert.Single(model.StreamList);
                Assert.False(model.IsUnsavedChanges);
                model.SelectedCamera.ConnectionType = (int)ConnectionTypeEnum.UDPMulticast;
                model.SelectedCamera.MulticastIP = "239.1.1.53";
                model.SelectedCamera.MulticastPort = port;
                model.SelectedCamera.LiveStreamNo = 0;
                Assert.True(model.IsUnsavedChanges);
                NoError(model, model.SaveChanges);
            }

            Camera stored = Stored<Camera>(c => c.ID == 53)[0];
            Assert.Equal((int)ConnectionTypeEnum.UDPMulticast, stored.ConnectionType);
            Assert.Equal("239.1.1.53", stored.MulticastIP);
            Assert.Equal(port, stored.MulticastPort);
            Assert.Equal(0, stored.LiveStreamNo);
        }

        // Software motion makes the camera an analysis setting of its own, which holds the levels,
        // and a PTZ camera tracks it; back to disabled, the camera keeps its setting.
        [Fact]
        public void CM9_SoftwareMotionOfACameraIsSavedWithItsLevelsAndTrackingCamera()
        {
            int level = 5 + (int)(DateTime.Now.Ticks % 40);
            int settingID;
            using (PmodVideo model = new PmodVideo(configManager))
            {
                model.LoadData(Device(53));
                model.ChangeMotionDetectionType(VADetectType.SoftwareMotion, false);
                model.DetectionLevel = level;
                model.NoiseMinSize = 80;
                model.TrackingPTZCameraID = 71;
                Assert.True(model.IsUnsavedChanges);
                Assert.True(model.IsSaveOK());
                NoError(model, model.SaveChanges);
                Assert.False(model.IsUnsavedChanges);

                Camera stored = Stored<Camera>(c => c.ID == 53)[0];
                Assert.Equal(VADetectType.SoftwareMotion, stored.VADetectType);
                Assert.Equal(71, stored.TrackingPTZCameraID);
                settingID = stored.VideoAnalysisSettingID;
                VideoAnalysisSetting setting = Stored<VideoAnalysisSetting>(v => v.ID == settingID)[0];
                Assert.Equal((int)AnalysisSettingTypeEnum.SoftwareMotionDetection, setting.AnalysisSettingType);
                VASetup setup = VABase.DeserializeFromXml<VASetup>(setting.AnalyzerDataXml);
                Assert.Equal(level, setup.DetectionLevel);
                Assert.Equal(80, setup.MinSize);

                model.ChangeMotionDetectionType(VADetectType.Disable, false);
                NoError(model, model.SaveChanges);
            }
            Camera disabled = Stored<Camera>(c => c.ID == 53)[0];
            Assert.Equal(VADetectType.Disable, disabled.VADetectType);
            Assert.Equal(settingID, disabled.VideoAnalysisSettingID);
        }

        // Changes cancelled on the motion page of a camera whose setting holds no areas leave no
        // edit: the whole-picture area the page draws again is not written back to the setting.
        [Fact]
        public void CM9_CancelOnAMotionSettingWithoutAreasLeavesNoEdit()
        {
            using (PmodVideo model = new PmodVideo(configManager))
            {
                model.LoadData(Device(53));
                model.ChangeMotionDetectionType(VADetectType.SoftwareMotion, false);
                NoError(model, model.SaveChanges);
            }
            using (PmodVideo model = new PmodVideo(configManager))
            {
                using (Form form = new Form { ClientSize = new System.Drawing.Size(900, 700) })
                {
                    PageVideoMotion page = new PageVideoMotion { Dock = DockStyle.Fill };
                    form.Controls.Add(page);
                    form.Show();
                    model.LoadData(Device(53));
                    page.LoadData(configManager, model);
                    model.CancelChanges();
                    Assert.False(model.IsUnsavedChanges);
                }
                model.ChangeMotionDetectionType(VADetectType.Disable, false);
                NoError(model, model.SaveChanges);
            }
        }

        // Hardware detection with a PTZ camera that tracks it, saved by answering Yes when the
        // user leaves the page, keeps the tracking camera, as Apply does.
        [Fact]
        public void CM9_HardwareTrackingCameraIsKeptWhenSavedOnLeavingThePage()
        {
            using (Form form = new Form())
            {
                PageVideoNew page = new PageVideoNew { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                form.Show();
                page.LoadData(configManager, Device(53));
                PmodVideo model = Field<PmodVideo>(page, "pmodVideo");
                model.ChangeMotionDetectionType(VADetectType.Hardware, false);
                model.TrackingPTZCameraID = 71;
                System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 100 };
                yes.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CustomMessageBox && f.Visible);
                    if (box == null) return;
                    yes.Stop();
                    Find<PageButtons>(box).GetButton(PageButton.Yes).PerformClick();
                };
                yes.Start();
                page.GetType().GetMethod("PageVideo_Validating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, new System.ComponentModel.CancelEventArgs() });
                yes.Dispose();
                Camera stored = Stored<Camera>(c => c.ID == 53)[0];
                model.ChangeMotionDetectionType(VADetectType.Disable, false);
                NoError(model, model.SaveChanges);
                Assert.Equal(VADetectType.Hardware, stored.VADetectType);
                Assert.Equal(71, stored.TrackingPTZCameraID);
            }
        }

        [Fact]
        public void CM9_MicrophoneAndSpeakerAreAssociatedWithACamera()
        {
            using (PmodAssociatedAudios model = new PmodAssociatedAudios(configManager))
            {
                model.Load(Device(53));
                model.RemoveRelatedMics(new List<ITeldaliaTreeNode>(model.RelatedMics));
                model.ClearAssociatedSpeaker();
                NoError(model, model.SaveChanges);

                Assert.Contains(Device(52), model.NotRelatedMics);
                List<Device> added = model.AddRelatedMics(new List<ITeldaliaTreeNode> { Device(52), Device(51) });
                Assert.Equal(new[] { Device(52) }, added);
                Assert.True(model.IsDefaultMic(Device(52)));
                model.SetAssociatedSpeaker(Device(51));
                Assert.Equal(Device(51).FullPath, model.AssociatedSpeakerFullPath);
                NoError(model, model.SaveChanges);
            }

            SortedBindingList<CameraAudioConnection> stored = Stored<CameraAudioConnection>(c => c.CameraID == 53);
            Assert.Equal(2, stored.Count);
            Assert.True(stored.FindByMethod(c => c.AudioID == 52).IsDefault);
            Assert.NotNull(stored.FindByMethod(c => c.AudioID == 51));
        }

        // Camera 2 is picked in the page's find tree (its System View) and added there.
        [Fact]
        public void CM9_ProximityCamerasAreSavedInTheirOrder()
        {
            using (PageProximityCameras page = new PageProximityCameras())
            {
                page.LoadData(configManager, Device(53));
                PmodProximityCameras model = Field<PmodProximityCameras>(page, "pmodProximityCameras");
                model.RemoveProximityCameras(new List<ITeldaliaTreeNode>(model.AssignedDevices.ConvertAll(d => (ITeldaliaTreeNode)d)));
                TeldaliaTreeList find = Field<TeldaliaTreeList>(page, "lstFindSystemView");
                find.ExpandAll();
                Assert.NotNull(find.FindNodeByData(Device(2)));
                find.CheckedItems = new List<ITeldaliaTreeNode> { Device(2) };
                Raise(page, "butAddProximityCameras_Click");
                Assert.Equal(new[] { Device(2) }, model.AssignedDevices);
                Assert.Equal(Device(2).DisplayText, model.ProximityCameraView[0].DisplayText);
                List<Device> added = model.AddNewProximityCameras(new List<ITeldaliaTreeNode> { Device(71), Device(53) });
                Assert.Equal(new[] { Device(71) }, added);
                ProximityCamera second = model.ProximityCameraView[1].ProximityCamera;
                Assert.False(model.CanChangeSequence(second, false));
                model.ChangeProximityCameraSequence(second, true);
                NoError(model, model.SaveChanges);
            }

            SortedBindingList<ProximityCamera> stored = Stored<ProximityCamera>(p => p.CameraID == 53);
            Assert.Equal(2, stored.Count);
            Assert.Equal(1, stored.FindByMethod(p => p.RelatedCameraID == 71).Sequence);
            Assert.Equal(2, stored.FindByMethod(p => p.RelatedCameraID == Device(2).Camera.ID).Sequence);
        }

        // The Interlocking Device tab of a camera: the type IVCP picked binds the connection boxes,
        // and what is typed there is applied as the camera's DeviceSettings rows.
        [Fact]
        public void CM9_IvcpInterlockingSettingsAreStored()
        {
            int port = 7000 + (int)(DateTime.Now.Ticks % 1000);
            using (Form form = new Form { ClientSize = new System.Drawing.Size(900, 700) })
            {
                PageInterlockingDevice page = new PageInterlockingDevice { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                form.Show();
                page.LoadData(configManager, Device(53));
                Field<ComboBoxEdit>(page, "comboBoxEditType").SelectedIndex = (int)PmodInterlockingDevice.InterLockingDeviceType.IVCP;
                Field<TextEdit>(page, "txtInterlockingIP").EditValue = "127.0.0.93";
                Field<TextEdit>(page, "txtInterlockingPort").EditValue = port;
                Field<TextEdit>(page, "txtInterlockingID").EditValue = "ivcp93";
                Field<TextEdit>(page, "txtInterlockingPassword").EditValue = "pw93";
                page.ValidateChildren();
                PmodInterlockingDevice model = Field<PmodInterlockingDevice>(page, "pmodInterlockingDevice");
                NoError(model, () => page.GetType().GetMethod("pageButtons1_ButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(page, new object[] { null, new ButtonEventArgs(PageButton.Apply, null) }));
            }

            SortedBindingList<DeviceSetting> stored = Stored<DeviceSetting>(s => s.DeviceID == 53);
            Assert.Equal("127.0.0.93", stored.FindByMethod(s => s.Attribute == "IVCPSettingData.IVCPIP").Value);
            Assert.Equal(port.ToString(), stored.FindByMethod(s => s.Attribute == "IVCPSettingData.IVCPPort").Value);
            Assert.Equal("ivcp93", stored.FindByMethod(s => s.Attribute == "IVCPSettingData.IVCPID").Value);
            Assert.Equal("pw93", stored.FindByMethod(s => s.Attribute == "IVCPSettingData.IVCPPassword").Value);
        }

        // A camera linked to IVCP and then switched to the parking-violation viewer keeps the
        // parking link when it is loaded again.
        [Fact]
        public void CM9_InterlockingSwitchedFromIvcpToParkingViolationStaysParkingViolation()
        {
            using (PmodInterlockingDevice model = new PmodInterlockingDevice(configManager))
            {
                model.Load(Device(53));
                model.SelectedDeviceType = PmodInterlockingDevice.InterLockingDeviceType.IVCP;
                model.IVCPSettingData.IVCPIP = "127.0.0.96";
                NoError(model, model.SaveChanges);
            }
            using (PmodInterlockingDevice model = new PmodInterlockingDevice(configManager))
            {
                model.Load(Device(53));
                model.SelectedDeviceType = PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer;
                model.ParkingViolationSettingData.ParkingViolationIP = "127.0.0.97";
                NoError(model, model.SaveChanges);
            }
            using (PmodInterlockingDevice model = new PmodInterlockingDevice(configManager))
            {
                model.Load(Device(53));
                Assert.Equal(PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer, model.SelectedDeviceType);
                Assert.Equal("127.0.0.97", model.ParkingViolationSettingData.ParkingViolationIP);
            }
        }

        // A tracking group takes cameras up to its model's limit; the first is its master until
        // another is set, and the group's scenario is saved with it.
        [Fact]
        public void CM9_TrackingGroupMembersMasterCameraAndScenarioAreSaved()
        {
            using (PmodTrackingGroupMembers model = new PmodTrackingGroupMembers(configManager))
            {
                model.Load(Device(120));
                Assert.Equal(4, model.MaxTrackingGroupMemberCount);
                Assert.Equal(3, model.Scenarios.Count);
                model.RemoveMetadataGroupMembers(new List<ITeldaliaTreeNode>(model.AssignedDevices.ConvertAll(d => (ITeldaliaTreeNode)d)));
                model.AddNewMetadataGroupMembers(new List<ITeldaliaTreeNode> { Device(53), Device(71) });
                Assert.True(model.IsMasterCamera(Device(53)));
                model.SetMasterCamera(Device(71));
                model.Scenario = 2;
                NoError(model, model.SaveChanges);
            }

            SortedBindingList<MetadataGroupMember> members = Stored<MetadataGroupMember>(m => m.DeviceID == 120);
            Assert.Equal(2, members.Count);
            MetadataGroupMember master = members.FindByMethod(m => m.CameraID == 71);
            Assert.Single(Stored<MetadataSetting>(s => s.MetadataGroupMemberID == master.ID
                && s.Attribute == MetadataSettingNames.TrackingMember_IsTrackingCamera.ToString() && s.Value == SettingConverter.FromBool(true)));
            Assert.Equal("2", Stored<DeviceSetting>(s => s.DeviceID == 120 && s.Attribute == DeviceSettingNames.TrackingGroup_Scenario.ToString())[0].Value);
        }

        // The tracking camera moved from the first member to the second is stored on each member's
        // own settings row.
        [Fact]
        public void CM9_TrackingCameraMovedToTheSecondMemberIsStoredOnItsRow()
        {
            using (PmodTrackingGroupMembers model = new PmodTrackingGroupMembers(configManager))
            {
                model.Load(Device(120));
                model.RemoveMetadataGroupMembers(new List<ITeldaliaTreeNode>(model.AssignedDevices.ConvertAll(d => (ITeldaliaTreeNode)d)));
                model.AddNewMetadataGroupMembers(new List<ITeldaliaTreeNode> { Device(53), Device(71) });
                NoError(model, model.SaveChanges);
                model.SetMasterCamera(Device(71));
                NoError(model, model.SaveChanges);
            }

            SortedBindingList<MetadataGroupMember> members = Stored<MetadataGroupMember>(m => m.DeviceID == 120);
            Assert.Equal(2, members.Count);
            foreach (MetadataGroupMember member in members)
                Assert.Equal(SettingConverter.FromBool(member.CameraID == Device(71).Camera.ID), Assert.Single(Stored<MetadataSetting>(s => s.MetadataGroupMemberID == member.ID
                    && s.Attribute == MetadataSettingNames.TrackingMember_IsTrackingCamera.ToString())).Value);
        }

        // Base points typed for two members on the tracking options page (PageTrackingOption, its
        // second member the tracking camera) are stored each on its own member's settings row.
        [Fact]
        public void CM9_BasePointsOfTwoMembersAreStoredOnTheirRows()
        {
            using (PmodTrackingGroupMembers model = new PmodTrackingGroupMembers(configManager))
            {
                model.Load(Device(120));
                model.RemoveMetadataGroupMembers(new List<ITeldaliaTreeNode>(model.AssignedDevices.ConvertAll(d => (ITeldaliaTreeNode)d)));
                model.AddNewMetadataGroupMembers(new List<ITeldaliaTreeNode> { Device(53), Device(71), Device(72) });
                NoError(model, model.SaveChanges);
                model.SetMasterCamera(Device(71));
                NoError(model, model.SaveChanges);
            }

            int x = 10 + (int)(DateTime.Now.Ticks % 50);
            using (PmodTrackingOptions model = new PmodTrackingOptions(configManager))
            {
                model.LoadData(Device(120), false);
                Assert.Equal(71, model.TrackingDevice.ID);
                Assert.Equal(2, model.StaticDevices.Count);
                foreach (GenericListItem item in model.StaticDevices)
                {
                    model.SelectedMetadataMember = (MetadataGroupMember)item.Tag;
                    Assert.Equal(0, model.BasePointX);
                    model.BasePointX = x + model.SelectedMetadataMember.CameraID;
                }
                NoError(model, model.SaveChanges);
            }

            SortedBindingList<MetadataGroupMember> members = Stored<MetadataGroupMember>(m => m.DeviceID == 120 && m.CameraID != 71);
            Assert.Equal(2, members.Count);
            foreach (MetadataGroupMember member in members)
                Assert.Equal(SettingConverter.FromInt(x + member.CameraID), Assert.Single(Stored<MetadataSetting>(s => s.MetadataGroupMemberID == member.ID
                    && s.Attribute == MetadataSettingNames.TrackingMember_BasePoint_X.ToString())).Value);
        }

        [Fact]
        public void CM5_InteropServerChannelsAreNumberedByKind()
        {
            Server interop = configManager.DataModel.GetEntityList<Server>().FindByID(95);
            using (PageISChannels page = new PageISChannels())
            {
                page.LoadData(configManager, interop);
                PmodISChannels model = Field<PmodISChannels>(page, "pmodChannels");
                LookUpEdit kinds = Field<LookUpEdit>(page, "lookUpChannelKinds");
                foreach (GenericListItem kind in model.ChannelKinds)
                {
                    kinds.EditValue = kind.Tag;
                    model.UnassignChannels(new List<ITeldaliaTreeNode>(model.AssignedDevices));
                }
                // The Video kind's list offers the encoder's cameras, ticked and assigned there; the
                // last one assigned (53) is moved up to the first channel.
                kinds.EditValue = ServerChannelTypeEnum.Video;
                TeldaliaTreeList find = Field<TeldaliaTreeList>(page, "lstFindSystemView");
                find.ExpandAll();
                Assert.NotNull(find.FindNodeByData(Device(53)));
                find.CheckedItems = new List<ITeldaliaTreeNode> { Device(71), Device(53) };
                Raise(page, "butAssign_Click");
                Raise(page, "butMoveUp_Click");

                kinds.EditValue = ServerChannelTypeEnum.Mic;
                model.AssignChannels(new List<ITeldaliaTreeNode> { Device(52) });
                model.MessageRaised -= (MessageRaisedEventHandler)Delegate.CreateDelegate(typeof(MessageRaisedEventHandler), page, "PresentationModel_MessageRaised");
                NoError(model, model.SaveChanges);
            }

            SortedBindingList<ServerChannel> stored = Stored<ServerChannel>(c => c.ServerID == 95);
            Assert.Equal(3, stored.Count);
            Assert.Equal(1, stored.FindByMethod(c => c.DeviceID == 53).ChannelNo);
            Assert.Equal(2, stored.FindByMethod(c => c.DeviceID == 71).ChannelNo);
            ServerChannel mic = stored.FindByMethod(c => c.DeviceID == 52);
            Assert.Equal(ServerChannelTypeEnum.Mic, mic.ChannelType);
            Assert.Equal(1, mic.ChannelNo);
        }
    }
}
