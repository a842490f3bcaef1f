using System;
using System.Collections.Generic;
using System.Diagnostics;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Tests.MediaControlServer;

namespace Teldalia.Tests.Client
{
    // The client context the Config Manager's models read the session's connection from; no
    // window, no program.
    internal class ConfigManagerTestContext : IConfigManagerContext
    {
        public ClientApplicationBase ClientApplication { get { return null; } }
        public IMCSConnecter Connection { get; set; }
        public List<IMainForm> MainWindows { get { return new List<IMainForm>(); } }
        public AutoLogOffSetting AutoLogOffSetting { get; set; }
        public event EventHandler MainWindowsUpdated { add { } remove { } }
        public void ExitApplication() { }
        public void LogOff() { }
        public void LogOff(IMCSConnecter connecter) { }
        public bool StartApplication(List<string> cmdLineArgs) { return true; }
        public Process ExecuteClient(string programPath) { return null; }
        public void UpdateRibbonWindows() { }
    }

    // An entity as the server's database holds it, read through a data store of its own.
    internal static class StoredEntities
    {
        public static T Stored<T>(Predicate<T> match) where T : TeldaliaBase
        {
            using (BranelorDataStore store = McsServerFixture.OpenDataStore())
                return store.GetEntityList<T>().FindByMethod(match);
        }
    }
}
