using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Teldalia.InteropServer
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private ServiceProcessInstaller serviceProcessInstaller1;
        private ServiceInstaller serviceInstallerInterop;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs as LocalSystem and starts automatically at boot.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new ServiceProcessInstaller();
            this.serviceInstallerInterop = new ServiceInstaller();
            this.serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            this.serviceInstallerInterop.Description = "Serves mobile and OpenAPI clients, RTSP streams and device health checks for a Teldalia installation.";
            this.serviceInstallerInterop.DisplayName = "Teldalia Interop Server";
            this.serviceInstallerInterop.ServiceName = "Teldalia Interop Server";
            this.serviceInstallerInterop.StartType = ServiceStartMode.Automatic;
            this.Installers.AddRange(new Installer[] {
                this.serviceProcessInstaller1,
                this.serviceInstallerInterop});
        }
    }
}
