using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Servers.Common.General;

namespace Teldalia.InteropServer
{
    static class Program
    {
        public static void StartAsService()
        {
            ServiceBase[] ServicesToRun = new ServiceBase[] { new InteropServer() };
            ServiceBase.Run(ServicesToRun);
        }

        public static void StartAsApplication()
        {
            InteropServer service = new InteropServer();
            service.RunInteractive = true;
            service.StartService();
        }

        static void Main(string[] args)
        {
            bool single;
            using (new Mutex(true, "Global\\" + GlobalProperties.InteropServerGuid, out single))
            {
                if (!single)
                {
                    LogWriter.WriteLogEntry("Interop Server is already running. Exiting ...");
                    return;
                }

                bool bRunAsApplication = Debugger.IsAttached;

                if (args != null && args.Length == 1 && args[0].Length > 1 && (args[0][0] == '-' || args[0][0] == '/'))
                {
                    switch (args[0].Substring(1).ToLowerInvariant())
                    {
                        case "install": case "i":
                            SelfInstaller.InstallMe();
                            return;
                        case "uninstall": case "u":
                            SelfInstaller.UninstallMe();
                            return;
                        case "interactive": case "c":
                            bRunAsApplication = true;
                            break;
                        default:
                            LogWriter.WriteLogEntry(string.Format("Unknown argement : {0}", args[0].Substring(1).ToLowerInvariant()));
                            break;
                    }
                }

                if (bRunAsApplication)
                {
                    StartAsApplication();
                }
                else
                {
                    StartAsService();
                }
            }
        }
    }
}
