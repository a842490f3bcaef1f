/*
 * Entry point that allows one instance per machine through a global named mutex and then chooses
 * how to run. A single argument starting with '-' or '/' selects install, uninstall or interactive
 * mode, by full name or one-letter form. Install and uninstall exit after acting, and an unknown
 * option is logged and ignored. With a debugger attached or the interactive option, the server
 * runs in-process through StartAsApplication; otherwise it is handed to the service control
 * manager.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Teldalia.Common.Generic;

namespace Teldalia.Servers.MediaControlServer
{
    static class Program
    {
        public static void StartAsService()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new MediaControlServer() };

            ServiceBase.Run(ServicesToRun);
        }

        public static void StartAsApplication()
        {
            MediaControlServer branelor = new MediaControlServer();
            branelor.RunInteractive = true;
            branelor.StartService();
        }

        static void Main(string[] args)
		{
            // See if there is another service app running
            bool single;
            // The mutex is held for the whole run because this using block encloses both start
            // paths, each of which blocks until the server stops. single is false when another
            // process already owns it.
            using (new Mutex(true, "Global\\" + GlobalProperties.BRANELORMutexID, out single))
            {
                if (!single)
                {
                    LogWriter.WriteLogEntry("Media Control Service is already running. Exiting ...");
                    return;
                }

                // See if we are a service or an application
                bool bRunAsApplication = Debugger.IsAttached;
                
                // Check for executable arguments
                if (args != null && args.Length == 1)
                {
                    // Requires at least one character after the prefix, e.g. "/c" becomes "c"
                    // after Substring(1), while a lone "-" is ignored.
                    if ((args[0].Length > 1) && (args[0][0] == '-' || args[0][0] == '/'))
                    {
                        switch (args[0].Substring(1).ToLowerInvariant())
                        {
                                    //install
                            case "install": case "i":
                                    Servers.Common.General.SelfInstaller.InstallMe();
                                    return;

                                    //uninstall
                            case "uninstall": case "u":
                                    Servers.Common.General.SelfInstaller.UninstallMe();
                                    return;

                                    //interactive
                            case "interactive": case "c":
                                    bRunAsApplication = true;
                                    break;

                            default:
                                    LogWriter.WriteLogEntry("Unknown argement : {0}", args[0].Substring(1).ToLowerInvariant());
                                    break;
                        }
                    }
                }

                // Confirm Path
                GlobalProperties.BRANELORServicePath = System.Reflection.Assembly.GetExecutingAssembly().Location;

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
