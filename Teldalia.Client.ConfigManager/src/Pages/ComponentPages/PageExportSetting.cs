using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Data;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	/// <summary>
	/// The export tab of the system settings: the digital signature of exported video and the
	/// quality of exported images (the Export_* system settings), saved with Apply, reloaded with
	/// Cancel.
	/// </summary>
	public class PageExportSetting : ConfigPageBase, IConfigPage
	{
		private PmodConfigManager pmodConfigManager;
		private DevExpress.XtraEditors.CheckEdit chkUseDigitalSignature;
		private DevExpress.XtraEditors.LabelControl labelImageQuality;
		private Teldalia.Client.Shared.Controls.TeldaliaSpinEdit spinImageQuality;
		private PageButtons pageButtons1;
		private bool loading;

		public PageExportSetting()
		{
			InitializeComponent();
		}

		private SystemSettingsManager SystemSettings
		{
			get { return pmodConfigManager.DataModel.SystemSettings; }
		}

		public void LoadData(PmodConfigManager model)
		{
			pmodConfigManager = model;
			LoadSettings();
		}

		private void LoadSettings()
		{
			loading = true;
			chkUseDigitalSignature.Checked = SystemSettings.Export_UseDigitalSignature;
			spinImageQuality.Value = SystemSettings.Export_ImageQuality;
			loading = false;
			ChangeButtonStatus(false);
		}

		private void ChangeButtonStatus(bool enable)
		{
			pageButtons1.EnableButton(PageButton.Apply, enable);
			pageButtons1.EnableButton(PageButton.Cancel, enable);
		}

		public void SaveChanges()
		{
			SystemSettings.Export_UseDigitalSignature = chkUseDigitalSignature.Checked;
			SystemSettings.Export_ImageQuality = (uint)spinImageQuality.Value;
			SystemSettings.SaveChanges();
			ChangeButtonStatus(false);
		}

		public void CancelChanges()
		{
			SystemSettings.CancelChanges();
			LoadSettings();
		}

		private void Control_Changed(object sender, EventArgs e)
		{
			if (!loading)
				ChangeButtonStatus(true);
		}

		private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
		{
			switch (e.ClickedButtonType)
			{
				case PageButton.Apply:
					SaveChanges();
					break;
				case PageButton.Cancel:
					CancelChanges();
					break;
			}
		}

		private void InitializeComponent()
		{
			this.chkUseDigitalSignature = new DevExpress.XtraEditors.CheckEdit();
			this.labelImageQuality = new DevExpress.XtraEditors.LabelControl();
			this.spinImageQuality = new Teldalia.Client.Shared.Controls.TeldaliaSpinEdit();
			this.pageButtons1 = new PageButtons();
			this.SuspendLayout();
			this.chkUseDigitalSignature.Name = "chkUseDigitalSignature";
			this.spinImageQuality.Name = "spinImageQuality";
			this.chkUseDigitalSignature.Text = "Digital signature";
			this.chkUseDigitalSignature.Location = new Point(10, 10);
			this.chkUseDigitalSignature.Width = 300;
			this.chkUseDigitalSignature.CheckedChanged += new EventHandler(this.Control_Changed);
			this.labelImageQuality.Text = "Image quality";
			this.labelImageQuality.Location = new Point(10, 43);
			this.spinImageQuality.Location = new Point(150, 40);
			this.spinImageQuality.Properties.IsFloatValue = false;
			this.spinImageQuality.Properties.MinValue = 1;
			this.spinImageQuality.Properties.MaxValue = 100;
			this.spinImageQuality.EditValueChanged += new EventHandler(this.Control_Changed);
			this.pageButtons1.Dock = DockStyle.Bottom;
			this.pageButtons1.PageButtonsType = PageButtonsType.Apply | PageButtonsType.Cancel;
			this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
			this.Controls.Add(this.chkUseDigitalSignature);
			this.Controls.Add(this.labelImageQuality);
			this.Controls.Add(this.spinImageQuality);
			this.Controls.Add(this.pageButtons1);
			this.Name = "PageExportSetting";
			this.ResumeLayout(false);
		}
	}
}
