using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.Client
{
    // A client program's start (ClientApplicationBase.StartApplication, as the Config Manager's
    // Main calls it) logs in to the Media Control Server through the LoginForm or from the session
    // arguments another client passes; a wrong password is refused with the server's answer.
    [Collection("Client")]
    public class ClientLoginTests
    {
        private readonly ClientServerFixture fixture;

        public ClientLoginTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void StartLogsInThroughTheLoginForm()
        {
            string[] session = ClientProgram.Run(null, McsServerFixture.AdminName, "");

            Assert.Equal(new[] { "form", McsServerFixture.AdminName, McsServerFixture.Host }, session);
        }

        [Fact]
        public void StartLogsInFromSessionArguments()
        {
            string arguments;
            using (BRANELORConnection connection = fixture.Connect(ClientApplicationType.ConfigManager))
            {
                ClientProgramArgs passed = new ClientProgramArgs(new List<string>());
                passed.SetSessionInformation(connection.Host, connection.Port);
                arguments = passed.GetSessionArguments(connection.User);
            }
            // As the shell hands them to the started program.
            string[] session = ClientProgram.Run(arguments.Split(' ').Select(a => a.Replace("\"", "")).ToArray(), null, null);

            Assert.Equal(new[] { "no form", McsServerFixture.AdminName, McsServerFixture.Host }, session);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            UserAuthenticationException refused = Assert.Throws<UserAuthenticationException>(() =>
                BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, McsServerFixture.Host, McsServerFixture.Port,
                    McsServerFixture.AdminName, "", McsServerFixture.PasswordHash("wrong"), false));
            Assert.Contains("Invalid login credentials", refused.Message);
        }

    }

    // A client program: the Config Manager's application as its Main starts it, in an application
    // domain of its own whose entry assembly is a program (the client code reads its name, version
    // and folder from the entry assembly, which the test runner's domain lacks). Its login form is
    // the shared LoginForm, filled in and confirmed as a user does; its context ends at once and
    // reports the session it was given.
    public class ClientProgram : MarshalByRefObject
    {
        private static string programPath;

        public static string[] Run(string[] arguments, string typedUser, string typedPassword)
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
            AppDomain domain = AppDomain.CreateDomain("ClientProgram", null, setup);
            ClientProgram program = (ClientProgram)domain.CreateInstanceAndUnwrap(typeof(ClientProgram).Assembly.FullName, typeof(ClientProgram).FullName);
            return program.Start(ProgramPath, arguments, typedUser, typedPassword);
        }

        // An empty program (its Main returns at once), written once per test run.
        internal static string ProgramPath
        {
            get
            {
                if (programPath == null)
                {
                    string folder = Path.Combine(Path.GetTempPath(), "teldalia-client-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(folder);
                    AssemblyName name = new AssemblyName("ClientProgram");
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

        private string[] Start(string program, string[] arguments, string typedUser, string typedPassword)
        {
            AppDomain.CurrentDomain.ExecuteAssembly(program);
            TestApp app = new TestApp();
            app.Arguments = arguments == null ? new List<string>() : arguments.ToList();
            app.TypedUser = typedUser;
            app.TypedPassword = typedPassword;

            app.StartApplication(null);

            return new[] { app.FormShown ? "form" : "no form", app.SessionUser, app.SessionHost };
        }

        // The Config Manager's application as its Main starts it: its login form is the shared
        // LoginForm, filled in and confirmed as a user does; its context ends at once.
        private class TestApp : ClientApplicationBase
        {
            public List<string> Arguments = new List<string>();
            public string TypedUser;
            public string TypedPassword;
            public bool FormShown;
            public string SessionUser;
            public string SessionHost;

            public override ClientApplicationType ApplicationType
            {
                get { return ClientApplicationType.ConfigManager; }
            }

            public override ClientContextBase CreateClientContext()
            {
                return new TestContext(this);
            }

            protected override ClientProgramArgs CreateProgramArgs(List<string> args)
            {
                return base.CreateProgramArgs(Arguments);
            }

            // Other programs of the test host are no instances of this client.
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
                    FormShown = true;
                    form.Controls["cmbServer"].Text = McsServerFixture.Host;
                    form.Controls["txtPort"].Text = McsServerFixture.Port.ToString();
                    form.Controls["txtUserName"].Text = TypedUser;
                    form.Controls["txtPassword"].Text = TypedPassword;
                    ((Button)form.Controls["btnOK"]).PerformClick();
                };
                return loginForm;
            }

            private class TestContext : ClientContextBase
            {
                public TestContext(TestApp app) : base(app)
                {
                }

                public override bool StartApplication(List<string> cmdLineArgs)
                {
                    TestApp testApp = (TestApp)app;
                    testApp.SessionUser = Connection.User.UserName;
                    testApp.SessionHost = Connection.Host;
                    return false;
                }

                protected override bool ClientInstance_StartRequested(List<string> cmdLineArgs)
                {
                    return true;
                }
            }
        }
    }
}
