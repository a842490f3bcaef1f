/*
 * Tells the installer tools how to register the watchdog as a Windows service: it runs under the
 * LocalSystem account, starts automatically, and is named "Teldalia Watchdog".
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;


namespace Teldalia.Watchdog
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private IContainer components;
        private ServiceProcessInstaller serviceProcessInstaller1;
        private ServiceInstaller serviceInstallerWatchdog;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            serviceProcessInstaller1 = new ServiceProcessInstaller();
            serviceInstallerWatchdog = new ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
            serviceProcessInstaller1.Password = null;
            serviceProcessInstaller1.Username = null;
            // 
            // serviceInstallerWatchdog
            // 
            serviceInstallerWatchdog.Description = "Monitors and reports on the health of local Teldalia resources.";
            serviceInstallerWatchdog.DisplayName = "Teldalia Watchdog";
            serviceInstallerWatchdog.ServiceName = "Teldalia Watchdog";
            serviceInstallerWatchdog.StartType = ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            Installers.AddRange(new Installer[] {
                serviceProcessInstaller1,
                serviceInstallerWatchdog});
        }
    }

}
