using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.SystemEventMonitor;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Logs;
using Teldalia.Tests.MediaControlServer;
using McsSettings = Teldalia.Servers.MediaControlServer.Properties.Settings;
using Xunit;
using static Teldalia.Tests.Client.TestReflection;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The System Event Monitor's jobs (SEM1-SEM12), driven in this process through its own
    // classes as its start joins them: MainApp's session (logged in to the fixture's Media
    // Control Server as admin), MainContext.StartApplication, the MainForm it opens with the
    // device status module, and the modules and models that the main form's commands open.
    // One start serves the whole class.
    [Collection("Client")]
    public partial class SystemEventMonitorTests
    {
        private static MainContext context;
        private static MainForm mainForm;

        private readonly ClientServerFixture fixture;

        public SystemEventMonitorTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
            if (context == null)
                Start();
            CloseMessageBoxes();
        }

        // What ClientApplicationBase.StartNewInstance does once StartClientSession has logged in.
        private void Start()
        {
            BRANELORConnection connection = fixture.Connect(ClientApplicationType.SystemEventMonitor);
            // The program's writes through DataService.rem stop at the server's licence check: as
            // in ConfigManagerDeviceJobTests, the session's DataModel stands on the server's own
            // data store (the classes below that check); MainContext loads it, and the session's
            // user asks it for its permissions.
            DataModel data = new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.SystemEventMonitor, connection.User);
            typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, data);
            connection.User.DataStore = data;
            ClientApplicationBase app = (ClientApplicationBase)Activator.CreateInstance(typeof(MainContext).Assembly.GetType("Teldalia.Client.SystemEventMonitor.MainApp"), true);
            ClientProgramArgs arguments = new ClientProgramArgs(new List<string>());
            arguments.SetSessionInformation(connection.Host, connection.Port);
            SetField(app, "branelorConnection", connection);
            SetField(app, "programArguments", arguments);
            Global.BRANELORConnection = connection;

            // No loading window: MainContext builds it on a pool thread while the main form is
            // built, and Mono's GDI+ crashes now and then on the two at once.
            ((System.Configuration.ApplicationSettingsBase)typeof(MainContext).Assembly.GetType("Teldalia.Client.SystemEventMonitor.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null, null))["HideLoadingWindow"] = true;
            context = (MainContext)app.CreateClientContext();
            Global.ClientContext = context;
            Assert.True(context.StartApplication(new List<string>()));
            mainForm = (MainForm)context.MainWindows[0];
            PumpUntil(() => Model.ActiveModule != null, 20000);
        }

        private static void SetField(object target, string name, object value)
        {
            typeof(ClientApplicationBase).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        private static PmodSystemEventMonitor Model
        {
            get { return (PmodSystemEventMonitor)typeof(MainForm).GetProperty("PresentationModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainForm, null); }
        }

        // SEM1: the start logs in and opens the main window with the device status module.
        [Fact]
        public void StartOpensTheDeviceStatusModule()
        {
            Assert.True(mainForm.Visible);
            Assert.IsType<DeviceStatusModule>(Model.ClientModels[0].ClientModule);
        }

        // The device status module, hosted in the main window, is activated in that window.
        [Fact]
        public void ActivatingAModuleActivatesItsWindow()
        {
            IClientModuleEx module = (IClientModuleEx)Model.ClientModels.Select(m => m.ClientModule).First(m => m is DeviceStatusModule);
            Assert.Null(Record.Exception(() => context.ActivateModule(module)));
        }

        // A main-menu command of the main form, as a click on its bar item runs it.
        private static void Click(string handler)
        {
            typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mainForm, new object[] { null, null });
            Pump(300);
        }

        // SEM2: the device status tree draws a node for the storage server's encoder of the
        // sample, read from the Media Control Server.
        [Fact]
        public void DeviceStatusTreeShowsTheServersDevices()
        {
            DeviceStatusModule module = (DeviceStatusModule)Model.ClientModels.Select(m => m.ClientModule).First(m => m is DeviceStatusModule);
            TeldaliaTreeList tree = Field<TeldaliaTreeList>(module, "treeDevice");
            PumpUntil(() => tree.TreeData != null && tree.TreeData.Count > 0, 10000);

            Device encoder = tree.TreeData.OfType<Device>().First(d => d.ID == 1 && d.StorageServerID > 0);
            Assert.NotNull(tree.FindNodeByData(encoder));
        }

        // SEM8: the host status module lists the host record the server wrote for this session.
        [Fact]
        public void HostStatusListsThisSessionsHost()
        {
            Click("barItemHostStatus_ItemClick");
            HostStatusModule module = (HostStatusModule)Model.ActiveModule;
            PmodHostStatusModule pmod = (PmodHostStatusModule)module.PresentationModel;

            Assert.Contains(pmod.HostView.Concat(pmod.HostGroupView).OfType<Host>(), h => h.UserID == Model.CurrentUser.ID);
        }

        // SEM9: the system log search finds the day's log of an event reported to the server.
        [Fact]
        public void SystemLogSearchFindsAReportedEvent()
        {
            BRANELORConnection connection = Global.BRANELORConnection;
            string description = "sem log " + Guid.NewGuid().ToString("N");
            connection.EventReporter.ReportEvent(new EventMessage(EventTypeEnum.DataPrinted, EventSourceType.User, connection.User.ID, description, "", null, connection.GetSession()));

            PmodLogSearchModule pmod = OpenLogSearch("barItemSystemLog_ItemClick", typeof(SystemLogData));
            IList<EventLog> logs = null;
            PumpUntil(() =>
            {
                logs = pmod.GetLogs(DateTime.Today).Cast<EventLog>().ToList();
                return logs.Any(l => l.LogDescription.StartsWith(description));
            }, 15000);

            Assert.Contains(logs, l => l.LogDescription.StartsWith(description));
        }

        // SEM9: the day's system log holds an entry of the day's last second, its fraction too.
        [Fact]
        public void SystemLogOfADayHoldsItsLastSecond()
        {
            string description = "sem last second " + Guid.NewGuid().ToString("N");
            DateTime time = DateTime.Today.AddDays(1).AddMilliseconds(-500).ToUniversalTime();
            using (var db = McsServerFixture.OpenDbDataService())
                db.AddEntity(new EventLog { EventTypeID = (int)EventTypeEnum.DataPrinted, EventLogXml = "", LogDateTime = time, LogTimeOfDay = time, LogDescription = description });

            PmodLogSearchModule pmod = OpenLogSearch("barItemSystemLog_ItemClick", typeof(SystemLogData));

            Assert.Contains(description, pmod.GetLogs(DateTime.Today).Cast<EventLog>().Select(l => l.LogDescription));
        }

        // SEM9: a device log search opened on a tree node that is no device (its selection stays
        // empty, so it makes no log source) closes and is disposed.
        [Fact]
        public void LogSearchWithoutASelectionCloses()
        {
            PmodLogSearchModule pmod = (PmodLogSearchModule)Model.OpenNewClientModule(ClientModuleType.DeviceLogSearch);
            pmod.SelectedEntity = null;
            Model.CloseClientModule(pmod, true);
            Pump(300);

            Assert.DoesNotContain(pmod, Model.ClientModels);
        }

        // A log search module opened by its command, on a log source of the given type.
        private static PmodLogSearchModule OpenLogSearch(string handler, Type logData)
        {
            Click(handler);
            PmodLogSearchModule pmod = (PmodLogSearchModule)Model.ActiveModule.PresentationModel;
            Assert.IsType<LogSearchModule>(Model.ActiveModule);
            // The search reads the database the program's settings name (DbProviderType,
            // TeldaliaConnectionString); this process's settings are the test runner's, so the
            // log source is the one the model makes from the Media Control Server's settings, on
            // the fixture's database.
            Pump(1000);
            string connectionString = ((string)McsSettings.Default["TeldaliaConnectionString"]).Replace(McsServerFixture.DefaultDatabase, McsServerFixture.Database);
            typeof(PmodLogSearchModule).GetField("logData", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pmod,
                Activator.CreateInstance(logData, pmod.DataModel, (string)McsSettings.Default["DbProviderType"], connectionString));
            return pmod;
        }

        // SEM9: a device log search with a keyword and "apply filter" (the range's logs that
        // hold it) finds the device log row holding it, and none for a keyword no row holds.
        [Fact]
        public void DeviceLogSearchFindsTheRowsOfAKeyword()
        {
            string keyword = "Neustart" + Guid.NewGuid().ToString("N");
            using (var db = McsServerFixture.OpenDbDataService())
                db.AddEntity(new EndPointLog { DeviceID = 1, EventDateTime = DateTime.UtcNow, LogDateTime = DateTime.UtcNow, Description = "Encoder 1 " + keyword });

            PmodLogSearchModule pmod = OpenLogSearch("barItemGeneralDeviceLog_ItemClick", typeof(EndPointLogData));
            Func<string, IEnumerable<EndPointLog>> search = text => pmod.GetLogs(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1),
                new List<SearchCondition> { new SearchCondition(LogicOperator.NONE, text) }).Cast<EndPointLog>();

            Assert.Contains(search(keyword), l => l.Description == "Encoder 1 " + keyword);
            Assert.Empty(search(keyword + "x"));
        }

        // SEM9: a later OR condition that sets a device and a keyword finds only the device's
        // rows that hold the keyword, so the encoder's other rows stay out.
        [Fact]
        public void DeviceLogSearchJoinsTheFieldsOfAnOrConditionWithAnd()
        {
            string keyword = "Neustart" + Guid.NewGuid().ToString("N");
            using (var db = McsServerFixture.OpenDbDataService())
            {
                db.AddEntity(new EndPointLog { DeviceID = 1, EventDateTime = DateTime.UtcNow, LogDateTime = DateTime.UtcNow, Description = "Encoder 1 " + keyword });
                db.AddEntity(new EndPointLog { DeviceID = 1, EventDateTime = DateTime.UtcNow, LogDateTime = DateTime.UtcNow, Description = "Encoder 1 Wartung" });
            }

            PmodLogSearchModule pmod = OpenLogSearch("barItemGeneralDeviceLog_ItemClick", typeof(EndPointLogData));
            List<string> found = pmod.GetLogs(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), new List<SearchCondition>
            {
                new SearchCondition(LogicOperator.NONE, keyword),
                new SearchCondition(LogicOperator.OR, null, pmod.DataModel.Devices.FindByID(1), null, keyword + "x")
            }).Cast<EndPointLog>().Select(l => l.Description).ToList();

            Assert.Contains("Encoder 1 " + keyword, found);
            Assert.All(found, d => Assert.Contains(keyword, d));
        }

        // SEM9, SEM11: a device log search with a keyword and "apply filter" opens its result
        // list, whose saved header carries the captions of the columns it shows. The keyword
        // finds no row: with rows the save first looks for its report file beside the entry
        // assembly, which a test's application domain lacks.
        [Fact]
        public void SavedDeviceLogResultCarriesItsCaptions()
        {
            OpenLogSearch("barItemGeneralDeviceLog_ItemClick", typeof(EndPointLogData));
            LogSearchModule module = (LogSearchModule)Model.ActiveModule;
            Field<TextEdit>(module, "txtSearchKeyword").Text = "Wartung" + Guid.NewGuid().ToString("N");
            Handler(module, "btnSearchAdd_Click");
            Field<CheckEdit>(module, "chkApplyFilter").Checked = true;
            Handler(module, "btnRangeSearch_Click");
            PumpUntil(() => Field<XtraTabControl>(module, "tabLogResult").SelectedTabPage != null, 10000);

            string header = SavedHeader(module, LogSearchCommandEnum.Save);
            Model.CloseClientModule(module.PresentationModel, false);

            Assert.Equal("Log Time,Related Device,Log Content", header);
        }

        private static void Handler(object owner, string name)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        // SEM12: the last, selected tab closes while its module is the window's active control and
        // the focus is on the tab control (where Mono's TabControl read the removed page); after
        // it the tabs work and a module opens again.
        [Fact]
        public void ClosingTheLastTabLeavesTheTabsWorking()
        {
            OpenLogSearch("barItemSystemLog_ItemClick", typeof(SystemLogData));
            XtraTabControl tabs = Field<XtraTabControl>(mainForm, "tabControlModules");
            tabs.Focus();
            ((Control)Model.ActiveModule).Select();
            Click("tabControlModules_CloseButtonClick");

            OpenLogSearch("barItemSystemLog_ItemClick", typeof(SystemLogData));
            Assert.Same(Model.ActiveModule, tabs.SelectedTabPage.Tag);
        }

        // SEM12: the close button on the header of a tab that is not the selected one closes that
        // tab's module; the selected module stays open.
        [Fact]
        public void ClosingAnotherTabClosesItsModule()
        {
            Click("barItemHostStatus_ItemClick");
            HostStatusModule hosts = Opened<HostStatusModule>(ClientModuleType.HostStatus);
            XtraTabControl tabs = Field<XtraTabControl>(mainForm, "tabControlModules");
            tabs.SelectedTabPage = tabs.TabPages.First(p => p.Tag == DeviceStatus);
            Pump(300);
            typeof(MainForm).GetMethod("tabControlModules_CloseButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(mainForm, new object[] { tabs, new DevExpress.XtraTab.ViewInfo.ClosePageButtonEventArgs(tabs.SelectedTabPage, tabs.TabPages.First(p => p.Tag == hosts)) });
            Pump(300);

            Assert.False(Model.ClientModels.Contains(hosts.PresentationModel), "the host status module closed");
            Assert.True(Model.ClientModels.Contains(DeviceStatusModel), "the selected device status module open");
        }
    }
}
