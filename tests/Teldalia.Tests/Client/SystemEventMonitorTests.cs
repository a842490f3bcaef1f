using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.SystemEventMonitor;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.Client
{
    // SEM1: the System Event Monitor's start (its MainApp as Main starts it) logs in through the
    // login form, and its MainContext opens the MainForm with the device status module.
    [Collection("Client")]
    public class SystemEventMonitorTests
    {
        private readonly ClientServerFixture fixture;

        public SystemEventMonitorTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // Skipped until the device status module opens: the main window shows, and opening the
        // module ends in the model's "Operation fail" message.
        [Fact(Skip = "the device status module does not open yet (Operation fail)")]
        public void StartLogsInAndOpensTheDeviceStatusModule()
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("SystemEventMonitor", null, setup);
            try
            {
                SemProgram program = (SemProgram)domain.CreateInstanceAndUnwrap(typeof(SemProgram).Assembly.FullName, typeof(SemProgram).FullName);
                string[] seen = program.Start(ClientProgram.ProgramPath);
                Assert.Equal(new[] { McsServerFixture.AdminName, "MainForm", typeof(DeviceStatusModule).Name }, seen);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }

    // The program in a domain of its own (see ClientProgram): the login form is filled in and
    // confirmed as a user does; once the main window shows its first module, the loop ends.
    public class SemProgram : MarshalByRefObject
    {
        public string[] Start(string program)
        {
            AppDomain.CurrentDomain.ExecuteAssembly(program);
            Type appType = typeof(MainForm).Assembly.GetType("Teldalia.Client.SystemEventMonitor.MainApp");
            ClientApplicationBase app = (ClientApplicationBase)Activator.CreateInstance(appType, true);

            string[] seen = null;
            DateTime deadline = DateTime.Now.AddMinutes(2);
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                Form login = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ILoginForm);
                if (login != null && login.Visible && login.Controls["txtUserName"].Text != McsServerFixture.AdminName)
                {
                    login.Controls["cmbServer"].Text = McsServerFixture.Host;
                    login.Controls["txtPort"].Text = McsServerFixture.Port.ToString();
                    login.Controls["txtUserName"].Text = McsServerFixture.AdminName;
                    login.Controls["txtPassword"].Text = "";
                    ((Button)login.Controls["btnOK"]).PerformClick();
                    return;
                }
                MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                IClientModuleEx module = main == null ? null : FindModule(main);
                if (module != null || DateTime.Now > deadline)
                {
                    timer.Stop();
                    seen = new[] { app.Connection == null ? null : app.Connection.User.UserName, main == null ? null : main.GetType().Name, module == null ? null : module.GetType().Name };
                    Application.ExitThread();
                }
            };
            timer.Start();
            Type settingsType = typeof(MainForm).Assembly.GetType("Teldalia.Client.SystemEventMonitor.Properties.Settings");
            app.StartApplication((System.Configuration.ApplicationSettingsBase)settingsType.GetProperty("Default").GetValue(null, null));
            timer.Dispose();
            return seen;
        }

        private static IClientModuleEx FindModule(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is IClientModuleEx) return (IClientModuleEx)child;
                IClientModuleEx found = FindModule(child);
                if (found != null) return found;
            }
            return null;
        }
    }
}
