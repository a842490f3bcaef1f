using System;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Servers.Common.General;
using Teldalia.Watchdog;

namespace Teldalia.Servers.Watchdog
{
    static class Program
    {
        /// <summary>
        /// Starts as a service
        /// </summary>
        public static void StartAsService()
        {
            var servicesToRun = new System.ServiceProcess.ServiceBase[]
                                   {
                                       new Watchdog()
                                   };

            System.ServiceProcess.ServiceBase.Run(servicesToRun);
        }

        public static void StartAsApplication()
        {
            var watchdogService = new Watchdog { RunInteractive = true };
            watchdogService.StartService();
        }

        /// <summary>
        /// Main function supports command line argument options
        /// 
        /// Command line arguments
        /// -install or /i           Installs this service
        /// -uninstall or /u         Uninstalls this service
        /// -interactive or /c       Runs in application mode
        /// 
        /// If no arguments are specified, this will run as a service.
        /// If no arguments are specified, but the VS.NET debugger is attached, this will run in interactive mode.
        /// </summary>
        static void Main(string[] args)
        {
            bool isNewInstance;
            using (new Mutex(true, "Global\\34AEEBE4-2AB8-403f-96CF-9262CF306EA5", out isNewInstance))
            {
                if (!isNewInstance)
                {
                    LogWriter.WriteLogEntry("Watchdog Service is already running. Exiting ...");
                    return;
                }

                bool runInteractive = System.Diagnostics.Debugger.IsAttached;
                if ((args != null) && (args.Length == 1) && (args[0].Length > 1))
                {
                    if ((args[0][0] == '-') || (args[0][0] == '/'))
                    {
                        switch (args[0].Substring(1).ToLowerInvariant())
                        {
                            case "install":
                            case "i":
                                // Installing: set for auto startup
                                SelfInstaller.InstallMe();
                                return;
                            case "uninstall":
                            case "u":
                                SelfInstaller.UninstallMe();
                                return;
                            case "interactive":
                            case "c":
                                runInteractive = true;
                                break;
                        }
                    }
                }

                LogWriter.EnableDebugWrite = LocalSettings.Default.Logger_EnableDebugWrite;

                if (runInteractive)
                    StartAsApplication();
                else
                    StartAsService();
            }
        }

    }
}
