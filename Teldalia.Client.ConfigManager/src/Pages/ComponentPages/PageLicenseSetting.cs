using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	/// <summary>
	/// The licence tab of the system settings: shows the licence state of the Media Control
	/// Server the Config Manager is connected to (whether a valid licence is registered and the
	/// camera counts it allows). It registers nothing.
	/// </summary>
	public class PageLicenseSetting : ConfigPageBase, IConfigPage
	{
		private DevExpress.XtraEditors.LabelControl labelServer;
		private DevExpress.XtraEditors.LabelControl labelState;
		private DevExpress.XtraEditors.LabelControl labelCameras;

		public PageLicenseSetting()
		{
			InitializeComponent();
		}

		public void LoadData(PmodConfigManager model, Server server)
		{
			LicenseManager licenses = model.DataModel.LicenseManager;
			labelServer.Text = server == null ? string.Empty : server.DisplayText;
			if (!licenses.HaveLicense)
				labelState.Text = "No licence";
			else if (!licenses.HaveValidLicense)
				labelState.Text = "Licence expired";
			else
				labelState.Text = licenses.CurrentCapacity.IsTrialLicense ? "Trial licence" : "Licensed";
			// The camera counts come from the licence's capacity, so they show only with a licence.
			labelCameras.Text = !licenses.HaveLicense ? string.Empty :
				string.Format("Cameras: {0} registered, {1} assigned, {2} remaining",
					licenses.GetRegisteredCameraCount(), licenses.GetAssignedCameraCount(), licenses.GetRemainCameraCount());
		}

		private void InitializeComponent()
		{
			this.labelServer = new DevExpress.XtraEditors.LabelControl();
			this.labelState = new DevExpress.XtraEditors.LabelControl();
			this.labelCameras = new DevExpress.XtraEditors.LabelControl();
			this.SuspendLayout();
			this.labelServer.Location = new Point(10, 10);
			this.labelState.Location = new Point(10, 35);
			this.labelCameras.Location = new Point(10, 60);
			this.Controls.Add(this.labelServer);
			this.Controls.Add(this.labelState);
			this.Controls.Add(this.labelCameras);
			this.Name = "PageLicenseSetting";
			this.ResumeLayout(false);
		}
	}
}
