using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Tests.MediaControlServer;
using Xunit;
using static Teldalia.Tests.Client.StoredEntities;
using static Teldalia.Tests.Client.TestReflection;

namespace Teldalia.Tests.Client
{
    // The Config Manager (Teldalia.Client.ConfigManager), CM1: its start logs in through the login form, and its
    // ConfigManagerContext (splash, data load, licence step) shows the licence registration and,
    // the licence library refusing every key, the licence message, then stops without a main
    // window, as its code says.
    [Collection("Client")]
    public class ConfigManagerTests
    {
        public ConfigManagerTests(ClientServerFixture fixture)
        {
        }

        [Fact]
        public void StartLogsInAndStopsAtTheLicenceStep()
        {
            string[] run = ConfigManagerProgram.Run();

            Assert.Equal(new[] { McsServerFixture.AdminName, "License Registration", "License Restriction", "not started", "0 main windows" }, run);
        }
    }

    // The Config Manager's device and server jobs through the presentation models its pages drive
    // (PageBRANELORFailoverSetting, PagePTZSetting's PageCameraItems): its writes through
    // DataService.rem stop at the licence check, so the DataModel stands on the server's own data
    // store (the classes below that check); each test reads back what reached the database.
    [Collection("Client")]
    public class ConfigManagerDeviceTests
    {
        private static BRANELORConnection connection;
        private static PmodConfigManager configManager;

        public ConfigManagerDeviceTests(ClientServerFixture fixture)
        {
            if (configManager != null) return;
            connection = fixture.Connect(ClientApplicationType.ConfigManager);
            DataModel data = new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User);
            data.Initialize(ClientApplicationType.ConfigManager);
            typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, data);
            configManager = new PmodConfigManager(new ConfigManagerTestContext { Connection = connection });
        }

        [Fact]
        public void CM3_FailoverCheckOfTheMediaControlServerIsSaved()
        {
            Server server = configManager.DataModel.Servers.FindByID(1);
            int before = server.FailoverCheckDuration;
            using (PmodBRANELORFailoverSetting model = new PmodBRANELORFailoverSetting(configManager))
            {
                model.LoadData(server);
                model.SelectedServer.FailoverCheckDuration = before + 7;
                Assert.True(model.IsSaveOK());
                model.SaveChanges();
                Assert.Equal(before + 7, Stored<Server>(s => s.ID == 1).FailoverCheckDuration);

                model.LoadData(configManager.DataModel.Servers.FindByID(1));
                model.SelectedServer.FailoverCheckDuration = before;
                model.SaveChanges();
            }
        }

        [Fact]
        public void CM8_PtzPresetIsAddedToTheCamera()
        {
            Device camera = configManager.DataModel.Devices.FindByID(2);
            string name = "Preset " + DateTime.Now.Ticks % 100000000;
            using (PmodCameraItems model = new PmodCameraItems(configManager))
            {
                model.LoadData(CameraItemType.Preset, camera);
                CameraItem preset = model.CustomCameraItems.AddNew();
                preset.Name = name;
                Assert.True(model.IsSaveOK());
                model.SaveChanges();
            }

            CameraItem stored = Stored<CameraItem>(i => i.Name == name);
            Assert.NotNull(stored);
            Assert.Equal(camera.Camera.ID, stored.CameraID);
            Assert.Equal(CameraItemType.Preset, stored.ItemType);
        }

        // With no row focused the page leaves Append to the navigator, whose own Append adds the
        // row through the list (PTZ camera 71 of the sample has no preset).
        [Fact]
        public void CM8_AppendWithNoFocusedRowAddsAPreset()
        {
            using (PageCameraItems page = new PageCameraItems())
            {
                page.LoadData(configManager, configManager.DataModel.Devices.FindByID(71), CameraItemType.Preset);
                page.CreateControl();
                PmodCameraItems model = Field<PmodCameraItems>(page, "pmodCameraItems");
                int before = model.CustomCameraItems.Count;
                Field<ControlNavigator>(page, "controlNavigator1").Items.Cast<ToolStripItem>().Single(i => i.Text == "Append").PerformClick();
                Assert.Equal(before + 1, model.CustomCameraItems.Count);
                Assert.Equal(CameraItemType.Preset, model.CustomCameraItems[before].ItemType);
            }
        }
    }

    // The Config Manager's start in an application domain whose entry assembly is a program, as
    // ClientProgram runs it.
    public class ConfigManagerProgram : MarshalByRefObject
    {
        public static string[] Run()
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("ConfigManagerProgram", null, setup);
            ConfigManagerProgram program = (ConfigManagerProgram)domain.CreateInstanceAndUnwrap(typeof(ConfigManagerProgram).Assembly.FullName, typeof(ConfigManagerProgram).FullName);
            return program.Start(ClientProgram.ProgramPath);
        }

        private string[] Start(string program)
        {
            AppDomain.CurrentDomain.ExecuteAssembly(program);
            TestApp app = new TestApp();
            List<string> run = new List<string>();

            // The licence popups are modal on the splash thread: each is read and closed as a user
            // closes it.
            bool starting = true;
            Thread closer = new Thread(() =>
            {
                List<Form> seen = new List<Form>();
                while (starting)
                {
                    Thread.Sleep(200);
                    Form[] open = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(open, 0);
                    foreach (Form form in open)
                    {
                        if (seen.Contains(form) || !(form is PopupForm || form is CustomMessageBox) || !form.Visible)
                            continue;
                        seen.Add(form);
                        lock (run)
                            run.Add(form.Text);
                        form.BeginInvoke(new MethodInvoker(form.Close));
                    }
                }
            });
            closer.IsBackground = true;
            closer.Start();

            app.StartApplication(null);
            starting = false;

            List<string> result = new List<string> { app.User };
            lock (run)
                result.AddRange(run);
            result.Add(app.Started ? "started" : "not started");
            result.Add(app.Context.MainWindows.Count + " main windows");
            return result.ToArray();
        }

        // ConfigManagerApp's start: the login form filled in and confirmed as a user does, the
        // context the Config Manager's own.
        private class TestApp : ClientApplicationBase
        {
            public string User;
            public bool Started;
            public ConfigManagerContext Context;

            public override ClientApplicationType ApplicationType
            {
                get { return ClientApplicationType.ConfigManager; }
            }

            public override ClientContextBase CreateClientContext()
            {
                Context = new StartContext(this);
                User = Connection.User.UserName;
                return Context;
            }

            protected override ClientProgramArgs CreateProgramArgs(List<string> args)
            {
                return base.CreateProgramArgs(new List<string>());
            }

            protected override IClientInstance GetExistingInstance()
            {
                return null;
            }

            protected override void TerminateAllExistInstance()
            {
            }

            protected override ILoginForm CreateLoginForm()
            {
                ILoginForm loginForm = base.CreateLoginForm();
                Form form = (Form)loginForm;
                form.Shown += (sender, e) =>
                {
                    form.Controls["cmbServer"].Text = McsServerFixture.Host;
                    form.Controls["txtPort"].Text = McsServerFixture.Port.ToString();
                    form.Controls["txtUserName"].Text = McsServerFixture.AdminName;
                    form.Controls["txtPassword"].Text = "";
                    ((Button)form.Controls["btnOK"]).PerformClick();
                };
                return loginForm;
            }

            private class StartContext : ConfigManagerContext
            {
                public StartContext(TestApp app) : base(app)
                {
                }

                public override bool StartApplication(List<string> cmdLineArgs)
                {
                    bool started = base.StartApplication(cmdLineArgs);
                    ((TestApp)app).Started = started;
                    return started;
                }
            }
        }
    }
}
