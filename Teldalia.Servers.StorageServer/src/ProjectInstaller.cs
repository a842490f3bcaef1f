using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Teldalia.Servers.StorageServer
{
    [RunInstaller(true)]
	public class ProjectInstaller : Installer
	{
		private IContainer components;
		private ServiceProcessInstaller serviceProcessInstaller1;
		private ServiceInstaller serviceInstallerSS;

		public ProjectInstaller()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs as LocalSystem and starts automatically at boot, under the service name that
		/// StorageServer sets.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstallerSS = new System.ServiceProcess.ServiceInstaller();
			// 
			// serviceProcessInstaller1
			// 
			this.serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
			this.serviceProcessInstaller1.Password = null;
			this.serviceProcessInstaller1.Username = null;
			// 
			// serviceInstallerSS
			// 
			this.serviceInstallerSS.Description = "Connects the cameras and devices of a Teldalia installation, records their video and serves live and recorded streams.";
			this.serviceInstallerSS.DisplayName = "Teldalia Storage Server";
			this.serviceInstallerSS.ServiceName = "Teldalia Storage Server";
			this.serviceInstallerSS.StartType = ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstallerSS});

		}

    }
}
