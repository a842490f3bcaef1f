using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Tests.MediaControlServer;
using Xunit;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The Remote Client's start below its licence check (RC1, RC2): after the login, its context
    // (RemoteClientContext) runs the loading steps the program runs, without the licence step
    // (the licence is refused), and opens the main window (RemoteClientMainForm) with the start
    // module of the command line; the window loads that module through GetNewClientModule into a
    // tab; closing the only module keeps its tab (the main form never removes the last tab).
    // The session logs in as the Config Manager,
    // since the server refuses the Remote Client's own login without a licence. It runs in an
    // application domain whose entry assembly is a program in the test folder, where the main
    // window finds the module libraries as it finds them beside RemoteClient.exe.
    [Collection("Client")]
    public class RemoteClientStartTests
    {
        private readonly ClientServerFixture fixture;

        public RemoteClientStartTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void MainWindowLoadsTheStartModuleInATabThatCloses()
        {
            RemoteClientProgram program = RemoteClientProgram.InDomain<RemoteClientProgram>();
            string[] result = program.Run("/startmodule:Search");

            Assert.Equal(new[] { "Search", "Teldalia.Client.Search.SearchModule", "1 tab", "closed: 1 tabs" }, result);
        }
    }

    public class RemoteClientProgram : MarshalByRefObject
    {
        private static string programPath;

        // An empty program (its Main returns at once) in the test folder, written once per run.
        internal static string ProgramPath
        {
            get
            {
                if (programPath == null)
                {
                    string folder = AppDomain.CurrentDomain.BaseDirectory;
                    AssemblyName name = new AssemblyName("RemoteClientProgram" + Guid.NewGuid().ToString("N").Substring(0, 8));
                    AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, folder);
                    ModuleBuilder module = assembly.DefineDynamicModule(name.Name, name.Name + ".exe");
                    TypeBuilder type = module.DefineType("Program", TypeAttributes.Public);
                    MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
                    main.GetILGenerator().Emit(OpCodes.Ret);
                    type.CreateType();
                    assembly.SetEntryPoint(main);
                    assembly.Save(name.Name + ".exe");
                    programPath = Path.Combine(folder, name.Name + ".exe");
                }
                return programPath;
            }
        }

        internal static object Step(object context, string name, params object[] arguments)
        {
            return typeof(RemoteClientContext).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(context, arguments);
        }

        // The one application domain of the Remote Client's tests, whose entry assembly is a
        // program in the test folder, where the main window finds the module libraries as it finds
        // them beside RemoteClient.exe. It stays loaded: under Mono, unloading a domain whose
        // WinForms ran the main window corrupts the runtime, and a later test crashes.
        private static AppDomain domain;

        internal static T InDomain<T>() where T : MarshalByRefObject
        {
            if (domain == null)
            {
                AppDomainSetup setup = new AppDomainSetup();
                setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
                // the test assembly's binding redirects, which the modules' resource readers need
                setup.ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                AppDomain created = AppDomain.CreateDomain("RemoteClientProgram", null, setup);
                ((RemoteClientProgram)created.CreateInstanceAndUnwrap(typeof(RemoteClientProgram).Assembly.FullName, typeof(RemoteClientProgram).FullName)).Enter(ProgramPath);
                domain = created;
            }
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        public void Enter(string program)
        {
            // as the program's start (StartNewInstance) takes the UI thread's exceptions before
            // any window opens; with no handler, Mono's WinForms ends the process on one
            Application.ThreadException += (sender, e) => Console.WriteLine(e.Exception);
            AppDomain.CurrentDomain.ExecuteAssembly(program);
            File.Delete(program);
        }

        // The session logged in (as the Config Manager) and the Remote Client's context of it, the
        // main window opened by the loading steps around the licence step, shown and pumped.
        internal static RemoteClientMainForm OpenMainForm(string arguments, out BRANELORConnection connection)
        {
            connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, McsServerFixture.Host, McsServerFixture.Port,
                McsServerFixture.AdminName, "", McsServerFixture.PasswordHash(""), false);
            SessionApp app = new SessionApp();
            // the session ClientApplicationBase.StartClientSession keeps
            typeof(ClientApplicationBase).GetField("branelorConnection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, connection);
            RemoteClientArgs programArguments = new RemoteClientArgs(new List<string> { arguments });
            programArguments.SetSessionInformation(connection.Host, connection.Port);
            typeof(ClientApplicationBase).GetField("programArguments", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, programArguments);
            Global.BRANELORConnection = connection;

            RemoteClientContext context = (RemoteClientContext)app.CreateClientContext();
            Global.ClientContext = context;
            // StartApplication's steps around its licence step
            Assert.True((bool)Step(context, "StepLoadProgramOptions"));
            Assert.True((bool)Step(context, "StepLoadDataFromServer"));
            Assert.True((bool)Step(context, "StepInitialize"));
            Assert.True((bool)Step(context, "StepOpenMainForm", new RemoteClientArgs(new List<string> { arguments })));

            Form mainForm = (Form)context.MainWindows.Single();
            Assert.IsType<RemoteClientMainForm>(mainForm);
            // Application.Run(context) shows it
            mainForm.Show();
            Pump(3000);
            return (RemoteClientMainForm)mainForm;
        }

        public string[] Run(string arguments)
        {
            BRANELORConnection connection;
            RemoteClientMainForm mainForm = OpenMainForm(arguments, out connection);
            try
            {
                PmodRemoteClient model = (PmodRemoteClient)((IMainForm)mainForm).MainFormModel;
                XtraTabControl tabs = (XtraTabControl)typeof(RemoteClientMainForm).GetField("tabControlClientModules", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mainForm);
                IClientModule module = model.ActiveModule;
                List<string> result = new List<string>();
                result.Add(module == null ? "none" : module.ClientModuleType.ToString());
                result.Add(module == null ? "none" : module.GetType().FullName);
                result.Add(tabs.TabPages.Count + " tab");

                model.CloseCurrentModule();
                Pump(500);
                result.Add("closed: " + tabs.TabPages.Count + " tabs");

                mainForm.Close();
                Pump(300);
                return result.ToArray();
            }
            finally
            {
                connection.Dispose();
            }
        }

        // The Remote Client's application (RemoteClientApp) after its login.
        private class SessionApp : ClientApplicationBase
        {
            public override ClientApplicationType ApplicationType
            {
                get { return ClientApplicationType.RemoteClient; }
            }

            public override ClientContextBase CreateClientContext()
            {
                return new RemoteClientContext(this);
            }
        }
    }
}
