/*
 * Starts the storage server process either as a Windows service or as an interactive run, and
 * makes sure only one copy runs on the machine. Main first takes a named system-wide mutex and
 * keeps it for the whole run, so a second launch sees createdNew as false and exits. It then reads
 * at most one switch prefixed by '-' or '/'. That switch either installs or uninstalls through
 * SelfInstaller and returns, or picks the mode. Control then passes to StorageServer through
 * ServiceBase.Run or StartAsApplicationAndWait.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using Teldalia.Common.Generic;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using System.Runtime.Remoting.Messaging;
using System.Diagnostics;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.Common.General;

namespace Teldalia.Servers.StorageServer
{
    static class Program
    {
        public static void StartAsService()
        {
            Teldalia.Common.Generic.LogWriter.WriteLogEntry("Starting as Service...");
            ServiceBase[] ServicesToRun = new ServiceBase[] { new StorageServer() };
            // ServiceBase.Run blocks until the service is stopped, so Main only logs "Service
            // Exit" after the service has finished.
            ServiceBase.Run(ServicesToRun);
        }

        public static void StartAsApplication()
        {
            Teldalia.Common.Generic.LogWriter.WriteLogEntry("Starting as Application...");
            StorageServer service = new StorageServer();
            // The static flag is set before StartAsApplicationAndWait is called, so the server
            // already sees it while it starts.
            StorageServer.RunInteractive = true;
            service.StartAsApplicationAndWait();
        }

        static void Main(string[] args)
        {
            Teldalia.Common.Generic.LogWriter.WriteLogEntry(
                "Starting " + Teldalia.Common.Generic.LogWriter.AppName + " (ver " + Teldalia.Common.Generic.GlobalProperties.Version + ")...");

            bool createdNew = false;
            // The "Global\\" prefix makes the name visible across all sessions, so a service copy
            // and a console copy block each other. Because initiallyOwned is true, the first
            // process holds the mutex until the using block disposes it.
            using (Mutex mutex = new Mutex(true, "Global\\67AEEBE4-2AB8-403f-96CF-9262CF306EA5", out createdNew))
            {
                if (!createdNew)
                {
                    // app is already running! Exiting the application
                    Teldalia.Common.Generic.LogWriter.WriteLogEntry("Storage Server is already running. Exiting ...");
                    return;
                }

                // With a debugger attached the default is the interactive run; otherwise the
                // default is the service path. A switch can still override either default.
                bool isService = !System.Diagnostics.Debugger.IsAttached;

                // Only a single argument of two or more characters is parsed, such as "/i" or
                // "-interactive". No arguments, two arguments, or a bare "-" all fall through to
                // the default mode.
                if (args != null && args.Length == 1 && args[0].Length > 1)
                {
                    if (args[0][0] == '-' || args[0][0] == '/')
                    {
                        // Matching is case-insensitive on the text after the prefix, so "/INSTALL"
                        // and "-i" both install. An unknown switch is logged and the process exits
                        // without starting the server.
                        switch (args[0].Substring(1).ToLowerInvariant())
                        {
                            case "install":
                            case "i":
                                SelfInstaller.InstallMe();
                                return;
                            case "uninstall":
                            case "u":
                                SelfInstaller.UninstallMe();
                                return;
                            case "interactive":
                            case "c":
                                isService = false;
                                break;
                            default:
                                Teldalia.Common.Generic.LogWriter.WriteLogEntry(
                                    "Unknown argement : {0}", args[0].Substring(1).ToLowerInvariant());
                                return;
                        }
                    }
                }

                if (isService)
                {
                    StartAsService();
                }
                else
                {
                    StartAsApplication();
                }

                Teldalia.Common.Generic.LogWriter.WriteLogEntry("Service Exit");
            }
        }
    }
}
