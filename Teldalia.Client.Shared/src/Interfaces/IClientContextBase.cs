/*
 * Application-level context for a client. It holds the client application, a settable server
 * connection and the list of main windows. It drives startup from command-line arguments, log-off
 * (with an overload that takes a specific connecter), exit, and launching another client as a
 * Process. MainWindowsUpdated and UpdateRibbonWindows relate to the main windows, and
 * AutoLogOffSetting is both read and written here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

namespace Teldalia.Client.Shared.Interfaces
{
    public interface IClientContextBase
    {
        ClientApplicationBase ClientApplication { get; }
        IMCSConnecter Connection{get;set;}

        List<IMainForm> MainWindows { get; }

        void ExitApplication();

        void LogOff();
        void LogOff(IMCSConnecter connecter);
        bool StartApplication(List<string> cmdLineArgs);
        
        Process ExecuteClient(string programPath);
        event EventHandler MainWindowsUpdated;
        void UpdateRibbonWindows();
        AutoLogOffSetting AutoLogOffSetting { get; set; }
    }
}
