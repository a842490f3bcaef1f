using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.SystemEventMonitor;
using Teldalia.Common.Client;
using Xunit;

namespace Teldalia.Tests.Client
{
    // The System Event Monitor's jobs (SEM1-SEM12), driven in this process through its own
    // classes as its start joins them: MainApp's session (logged in to the fixture's Media
    // Control Server as admin), MainContext.StartApplication, the MainForm it opens with the
    // device status module, and the modules and models that the main form's commands open.
    // One start serves the whole class.
    [Collection("Client")]
    public class SystemEventMonitorTests
    {
        private static MainContext context;
        private static MainForm mainForm;

        private readonly ClientServerFixture fixture;

        public SystemEventMonitorTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
            if (context == null)
                Start();
        }

        // What ClientApplicationBase.StartNewInstance does once StartClientSession has logged in.
        private void Start()
        {
            BRANELORConnection connection = fixture.Connect(ClientApplicationType.SystemEventMonitor);
            ClientApplicationBase app = (ClientApplicationBase)Activator.CreateInstance(typeof(MainContext).Assembly.GetType("Teldalia.Client.SystemEventMonitor.MainApp"), true);
            ClientProgramArgs arguments = new ClientProgramArgs(new List<string>());
            arguments.SetSessionInformation(connection.Host, connection.Port);
            SetField(app, "branelorConnection", connection);
            SetField(app, "programArguments", arguments);
            Global.BRANELORConnection = connection;

            context = (MainContext)app.CreateClientContext();
            Global.ClientContext = context;
            Assert.True(context.StartApplication(new List<string>()));
            mainForm = (MainForm)context.MainWindows[0];
            Pump(() => Model.ActiveModule != null, 20000);
        }

        private static void SetField(object target, string name, object value)
        {
            typeof(ClientApplicationBase).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        private static void Pump(Func<bool> until, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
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
            Assert.Equal(ClientModuleType.DeviceStatus, Model.ActiveModule.ClientModuleType);
            Assert.IsType<DeviceStatusModule>(Model.ActiveModule);
        }
    }
}
