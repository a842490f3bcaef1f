using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Teldalia.Client.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.ConfigManager.Pages.GroupPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Tests.MediaControlServer;
using Xunit;
using static Teldalia.Tests.Client.TestReflection;
using static Teldalia.Tests.Client.StoredEntities;

namespace Teldalia.Tests.Client
{
    // The Config Manager's device jobs CM2, CM6 and CM7 through its presentation models and pages
    // (PmodDeviceGroup, PmodDeviceConnection, PageDeviceInformations with ExportDeviceExcel). Its
    // writes through DataService.rem stop at the licence check, so its DataModel stands on the
    // server's own data store (the classes below that check); each test reads back what reached
    // the database through a fresh store.
    [Collection("Client")]
    public class ConfigManagerDeviceJobTests
    {
        private static BRANELORConnection connection;
        private static PmodConfigManager configManager;

        public ConfigManagerDeviceJobTests(ClientServerFixture fixture)
        {
            if (configManager != null) return;
            SampleRows.Load(Teldalia.Tests.StorageServer.SsServerFixture.RepoPath("Teldalia.Client.ConfigManager", "Sample", "config-manager-devices.sql"));
            connection = fixture.Connect(ClientApplicationType.ConfigManager);
            DataModel data = new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User);
            data.Initialize(typeof(ConfigManagerSettings));
            typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, data);
            configManager = new PmodConfigManager(new ConfigManagerTestContext { Connection = connection });
        }

        private static string Unique(string name)
        {
            return name + DateTime.Now.Ticks % 100000000;
        }

        // The device group's writes run on the thread pool between SaveChangesStarted and
        // SaveChangesEnded.
        private static void RunAndWait(PmodDeviceGroup model, Action write)
        {
            using (ManualResetEvent ended = new ManualResetEvent(false))
            {
                EventHandler done = (sender, e) => ended.Set();
                model.SaveChangesEnded += done;
                write();
                Assert.True(ended.WaitOne(30000));
                model.SaveChangesEnded -= done;
            }
        }

        [Fact]
        public void CM2_SystemTreeListsTheDevicesAndGroupsAndTheFilterNarrowsIt()
        {
            DataModel data = configManager.DataModel;
            Device encoder = data.Devices.FindByID(1);
            Device camera = data.Devices.FindByID(2);
            Device relay = data.Devices.FindByID(50);
            using (Panel container = new Panel())
            using (PageDeviceGroup page = new PageDeviceGroup())
            {
                page.LoadData(configManager, container, ConfigManagerNavGroup.SystemOrganization);
                PropertyInfo active = typeof(PageDeviceGroup).GetProperty("ActiveTreeList", BindingFlags.NonPublic | BindingFlags.Instance);
                TeldaliaTreeList tree = (TeldaliaTreeList)active.GetValue(page, null);
                tree.ExpandAll();
                Assert.NotNull(tree.FindNodeByData(encoder));
                Assert.NotNull(tree.FindNodeByData(camera));
                Assert.NotNull(tree.FindNodeByData(relay));

                // The find box of the page's tree controller.
                Control find = Field<TreeListControllerEx>(page, "treeListControllerEx1").Controls[0];
                find.Text = camera.DeviceName;
                Assert.NotNull(tree.FindNodeByData(camera));
                Assert.Null(tree.FindNodeByData(relay));
                find.Text = string.Empty;
                Assert.NotNull(tree.FindNodeByData(relay));

                // The custom group view lists the groups.
                Field<DevExpress.XtraEditors.LookUpEdit>(page, "cboViewType").EditValue = TeldaliaViewType.SystemCustomGroupView;
                tree = (TeldaliaTreeList)active.GetValue(page, null);
                Assert.NotNull(tree.FindNodeByData(data.CustomGroups.FindByID(110)));
            }
        }

        [Fact]
        public void CM12_CustomGroupAndSiteViewsShowTheirChildGroupsAndDevices()
        {
            DataModel data = configManager.DataModel;
            List<Device> encoder = new List<Device> { data.Devices.FindByID(1) };
            List<Device> camera = new List<Device> { data.Devices.FindByID(2) };
            CustomGroup parkingDeck = data.CustomGroups.FindByID(111);
            Site carPark = data.Sites.FindByID(110);
            using (PmodDeviceGroup model = new PmodDeviceGroup(configManager, ConfigManagerNavGroup.SystemOrganization))
            using (Panel container = new Panel())
            using (PageDeviceGroup page = new PageDeviceGroup())
            {
                RunAndWait(model, () => model.ChangeCustomGroupOfDevice(camera, parkingDeck));
                RunAndWait(model, () => model.ChangeSiteOfDevice(encoder, carPark));
                page.LoadData(configManager, container, ConfigManagerNavGroup.SystemOrganization);
                PropertyInfo active = typeof(PageDeviceGroup).GetProperty("ActiveTreeList", BindingFlags.NonPublic | BindingFlags.Instance);
                Field<DevExpress.XtraEditors.LookUpEdit>(page, "cboViewType").EditValue = TeldaliaViewType.SystemCustomGroupView;
                TeldaliaTreeList tree = (TeldaliaTreeList)active.GetValue(page, null);
                TreeListNode deck = tree.FindNodeByData(parkingDeck);
                Assert.Same(tree.FindNodeByData(data.CustomGroups.FindByID(110)), deck.ParentNode);
                Assert.Same(deck, tree.FindNodeByData(camera[0]).ParentNode);

                Field<DevExpress.XtraEditors.LookUpEdit>(page, "cboViewType").EditValue = TeldaliaViewType.SystemSiteView;
                tree = (TeldaliaTreeList)active.GetValue(page, null);
                Assert.Same(tree.FindNodeByData(carPark), tree.FindNodeByData(encoder[0]).ParentNode);

                RunAndWait(model, () => model.ChangeCustomGroupOfDevice(camera, null));
                RunAndWait(model, () => model.ChangeSiteOfDevice(encoder, null));
            }
        }

        [Fact]
        public void CM6_EncoderWithItsCameraIsAddedEditedMovedAndDeleted()
        {
            DataModel data = configManager.DataModel;
            // Up to 30 characters: its camera's "<name> - SM Camera 1" is cut to the 40 of DeviceName.
            string name = Unique("Tasting room gate enc ");
            Exception error = null;
            using (PmodDeviceConnection model = new PmodDeviceConnection(configManager))
            {
                model.MessageRaised += (sender, e) => error = e.Messages[0].Exception;
                // Added unassigned (no storage server): enabling a camera of a storage server is
                // a licence check (LicenseManager.CanMakeEnableCamera).
                model.AddNew(TeldaliaNodeType.VideoServer, (Server)null, null);
                model.SetManufacturer("Sample Maker");
                model.SetDeviceModel("SM Encoder");
                model.SelectedDevice.DeviceName = name;
                model.SelectedDevice.NetAddress = "127.0.0.9";
                model.SelectedDevice.Port = 80;
                model.SelectedDevice.LoginName = "admin";
                model.SelectedDevice.Enabled = false;
                Assert.True(model.IsSaveOK());
                model.EndNew();
            }
            Assert.Null(error);
            Device encoder = Stored<Device>(d => d.DeviceName == name);
            Assert.NotNull(encoder);
            Assert.Equal(110, encoder.DeviceModelID);
            Assert.Equal(0, encoder.StorageServerID);
            Device camera = Stored<Device>(d => d.ParentDeviceID == encoder.ID);
            Assert.Equal(111, camera.DeviceModelID);
            Assert.NotNull(Stored<Camera>(c => c.DeviceID == camera.ID));

            // The system tree's device, as the page opens it, with the added camera under it.
            Device added = data.Devices.FindByID(encoder.ID);
            Assert.NotNull(added);
            using (Panel container = new Panel())
            using (PageDeviceGroup page = new PageDeviceGroup())
            {
                page.LoadData(configManager, container, ConfigManagerNavGroup.SystemOrganization);
                TeldaliaTreeList tree = Field<TeldaliaTreeList>(page, "treeSystem");
                Assert.Same(tree.FindNodeByData(added), tree.FindNodeByData(data.Devices.FindByID(camera.ID)).ParentNode);
            }
            using (PmodDeviceConnection model = new PmodDeviceConnection(configManager))
            {
                model.MessageRaised += (sender, e) => error = e.Messages[0].Exception;
                model.LoadData(TeldaliaNodeType.VideoServer, added);
                model.SelectedDevice.Description = "North gate";
                // Storage Server 1 picked in its box (its own ID 1; its ServerID is 2).
                model.SelectedDevice.StorageServerID = 1;
                Assert.True(model.IsSaveOK());
                model.SaveChanges();
            }
            Assert.Null(error);
            Assert.Equal("North gate", Stored<Device>(d => d.ID == encoder.ID).Description);
            Assert.Equal(1, Stored<Device>(d => d.ID == camera.ID).StorageServerID);

            using (PmodDeviceGroup model = new PmodDeviceGroup(configManager, ConfigManagerNavGroup.SystemOrganization))
            {
                CustomGroup entrance = data.CustomGroups.FindByID(110);
                RunAndWait(model, () => model.ChangeCustomGroupOfDevice(new List<Device> { added }, entrance));
                Assert.Equal(110, Stored<Device>(d => d.ID == encoder.ID).CustomGroupID);

                RunAndWait(model, () => model.DeleteEntities(new List<TeldaliaBase> { added }));
            }
            Assert.Null(Stored<Device>(d => d.ID == encoder.ID));
        }

        // The camera node type offers a maker's multi-sensor camera models beside its plain ones.
        [Fact]
        public void CM6_CameraModelsOfAMakerIncludeItsMultiSensorModels()
        {
            DataModel data = configManager.DataModel;
            DeviceType multiSensor = new DeviceType { DeviceTypeID = (int)DeviceTypeEnum.MultiSensorCamera, DescriptionResID = 1, SortOrder = 18 };
            DeviceModel quad = new DeviceModel((int)DeviceTypeEnum.MultiSensorCamera, 110, Unique("SM Quad "));
            using (Teldalia.Common.Data.TransactionTask task = new Teldalia.Common.Data.TransactionTask(data))
            {
                if (data.GetEntityList<DeviceType>().FindByID(multiSensor.DeviceTypeID) == null)
                    task.AddEntity(multiSensor);
                task.AddEntity(quad);
                task.Commit();
            }
            try
            {
                using (PmodDeviceConnection model = new PmodDeviceConnection(configManager))
                {
                    model.AddNew(TeldaliaNodeType.IPCamera, (Server)null, null);
                    var models = model.GetDeviceModelsForManufacturer(data.Manufacturers.FindByID(110));
                    Assert.True(models.FindByID(111) != null, "the plain camera model is offered");
                    Assert.True(models.FindByID(quad.ID) != null, "the multi-sensor model is offered");
                }
            }
            finally
            {
                // the type, with its model, goes again: the sample types have none of it
                using (Teldalia.Common.Data.TransactionTask task = new Teldalia.Common.Data.TransactionTask(data))
                {
                    task.DeleteEntity<DeviceType>(multiSensor.DeviceTypeID);
                    task.Commit();
                }
            }
        }

        [Fact]
        public void CM6_SystemTreeGivesTheDeviceMenuOfACameraInTheSystemView()
        {
            Device camera = configManager.DataModel.Devices.FindByID(2);
            using (Panel container = new Panel())
            using (PageDeviceGroup page = new PageDeviceGroup())
            {
                page.LoadData(configManager, container, ConfigManagerNavGroup.SystemOrganization);
                TeldaliaTreeList tree = Field<TeldaliaTreeList>(page, "treeSystem");
                // The device menu's edit items (its add items read the licence's capacity).
                SystemTreePopupHandler handler = (SystemTreePopupHandler)tree.PopupHandler;
                Assert.True(handler.ExistEditMenuItems(camera, camera.ParentDevice));
            }
        }

        [Fact]
        public void CM7_DeviceListIsBulkEditedAndExportedToExcel()
        {
            string description = Unique("Lobby ");
            string file = Path.Combine(Path.GetTempPath(), Unique("devices") + ".xls");
            using (PageDeviceInformations page = new PageDeviceInformations())
            {
                page.LoadData(configManager);
                PmodDeviceInformations model = (PmodDeviceInformations)typeof(PageDeviceInformations)
                    .GetProperty("PresentationModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page, null);
                Exception error = null;
                model.MessageRaised += (sender, e) => error = e.Messages[0].Exception;
                model.CustomDevices.FindByID(1).Description = description;
                Assert.True(model.IsUnsavedChanges);
                model.SaveChanges();
                Assert.Null(error);
                Assert.Equal(description, Stored<Device>(d => d.ID == 1).Description);

                // With child devices shown, the camera has one row, the model's copy: its
                // description typed there is stored.
                Field<DevExpress.XtraEditors.CheckEdit>(page, "chkHideChildDevices").Checked = false;
                TeldaliaTreeList tree = Field<TeldaliaTreeList>(page, "treeDevices");
                List<TreeListNode> rows = new List<TreeListNode>();
                Action<TreeListNodes> collect = null;
                collect = nodes => { foreach (TreeListNode node in nodes) { if ((tree.GetDataRecordByNode(node) as Device).ID == 2) rows.Add(node); collect(node.Nodes); } };
                collect(tree.Nodes);
                Assert.Single(rows);
                tree.FocusedNode = rows[0];
                tree.FocusedColumn = Field<DevExpress.XtraTreeList.Columns.TreeListColumn>(page, "colDescription");
                tree.ShowEditor();
                ((DevExpress.XtraEditors.TextEdit)tree.ActiveEditor).EditValue = description + " camera";
                tree.PostEditor();
                model.SaveChanges();
                Assert.Equal(description + " camera", Stored<Device>(d => d.ID == 2).Description);

                // The page's export button, past its save dialog: the export thread writes the file
                // and ends with a message box, closed as a user closes it.
                page.LoadData(configManager);
                MethodInfo export = typeof(PageDeviceInformations).GetMethod("ReportExcelThread", BindingFlags.NonPublic | BindingFlags.Instance);
                Thread thread = new Thread(() => export.Invoke(page, new object[] { file }));
                thread.Start();
                DateTime until = DateTime.Now.AddSeconds(30);
                while (thread.IsAlive && DateTime.Now < until)
                {
                    Application.DoEvents();
                    foreach (Form open in new ArrayList(Application.OpenForms))
                        if (open is CustomMessageBox && open.Visible)
                            open.BeginInvoke(new MethodInvoker(open.Close));
                    Thread.Sleep(100);
                }
                Assert.False(thread.IsAlive);
            }

            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                List<string> names = new List<string>();
                for (int row = 1; row <= sheet.LastRowNum; row++)
                    if (sheet.GetRow(row) != null) names.Add(sheet.GetRow(row).GetCell(1).StringCellValue);
                Assert.Contains("Encoder 1", names);
                Assert.Equal("127.0.0.1", FindRow(sheet, "Encoder 1", 5));
            }
        }

        private static string FindRow(ISheet sheet, string name, int column)
        {
            for (int row = 1; row <= sheet.LastRowNum; row++)
                if (sheet.GetRow(row) != null && sheet.GetRow(row).GetCell(1).StringCellValue == name)
                    return sheet.GetRow(row).GetCell(column).StringCellValue;
            return null;
        }
    }
}
