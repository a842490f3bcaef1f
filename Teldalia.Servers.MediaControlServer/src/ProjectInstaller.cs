/*
 * Installer found by installation tooling through RunInstaller(true); it registers the service to
 * run as LocalSystem and start automatically, with the display name and description set below.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Teldalia.Servers.MediaControlServer
{
    [RunInstaller(true)]
	public class ProjectInstaller : Installer
	{
		private IContainer components;
		private ServiceProcessInstaller serviceProcessInstaller1;
		private ServiceInstaller serviceInstallBRANELOR;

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

		private void InitializeComponent()
		{
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstallBRANELOR = new System.ServiceProcess.ServiceInstaller();
	        // 
	        // serviceProcessInstaller1
	        // 
	        this.serviceProcessInstaller1.Account = ServiceAccount.LocalSystem;
	        this.serviceProcessInstaller1.Password = null;
	        this.serviceProcessInstaller1.Username = null;
	        // 
			// serviceInstallBRANELOR
			// 
			this.serviceInstallBRANELOR.Description = "Provides key coordination services for a multi-server Teldalia installation.";
			this.serviceInstallBRANELOR.DisplayName = "Teldalia Media Control Server";
			this.serviceInstallBRANELOR.ServiceName = "Teldalia Media Control Server";
			this.serviceInstallBRANELOR.StartType = ServiceStartMode.Automatic;
			// 
			// ProjectInstaller
			// 
			this.Installers.AddRange(new Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstallBRANELOR});

		}

    }
}
