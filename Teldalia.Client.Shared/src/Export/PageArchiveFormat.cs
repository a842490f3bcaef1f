using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.Export
{
    /// <summary>
    /// Options of an archive export: the devices, expiry of the archive, the Backup Viewer copied
    /// beside it and the digital signature, taken from and kept in the export settings.
    /// </summary>
    public class PageArchiveFormat : TeldaliaPageBase
    {
        private readonly ArchiveFormatOption archiveFormatOption = new ArchiveFormatOption();

        private readonly ListBoxControl lstDevices = new ListBoxControl();
        private readonly CheckEdit chkExpiredDay = new CheckEdit();
        private readonly SpinEdit spinExpiredDay = new SpinEdit();
        private readonly CheckEdit chkIncludeViewer = new CheckEdit();
        private readonly CheckEdit chkDigitalSignature = new CheckEdit();
        private readonly TextEdit txtDigitalSignature = new TextEdit();

        /// <summary>
        /// Asks the export form to show the space of the target drive again.
        /// </summary>
        public event EventHandler RefreshDriveInformation;

        public PageArchiveFormat()
        {
            chkExpiredDay.Text = "Expired day";
            spinExpiredDay.Properties.MinValue = 1;
            spinExpiredDay.Properties.MaxValue = ExportSetting.MaximumExpiredDay;
            chkIncludeViewer.Text = "Include viewer";
            chkDigitalSignature.Text = Properties.Resources.DigitalSignature;
            txtDigitalSignature.MaxLength = ExportSetting.WatermarkKeyLength;

            TableLayoutPanel layout = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            layout.Controls.Add(lstDevices, 0, 0);
            layout.SetColumnSpan(lstDevices, 2);
            layout.Controls.Add(chkExpiredDay, 0, 1);
            layout.Controls.Add(spinExpiredDay, 1, 1);
            layout.Controls.Add(chkIncludeViewer, 0, 2);
            layout.Controls.Add(chkDigitalSignature, 0, 3);
            layout.Controls.Add(txtDigitalSignature, 1, 3);
            lstDevices.Dock = DockStyle.Fill;
            this.Controls.Add(layout);

            chkExpiredDay.CheckedChanged += (s, e) => { archiveFormatOption.UseExpiredDay = chkExpiredDay.Checked; spinExpiredDay.Enabled = chkExpiredDay.Checked; };
            spinExpiredDay.EditValueChanged += (s, e) => archiveFormatOption.ExpiredDay = Convert.ToInt32(spinExpiredDay.Value);
            chkIncludeViewer.CheckedChanged += (s, e) => { archiveFormatOption.IncludeViewer = chkIncludeViewer.Checked; OnRefreshDriveInformation(); };
            chkDigitalSignature.CheckedChanged += (s, e) => { archiveFormatOption.UseDigitalSignature = chkDigitalSignature.Checked; txtDigitalSignature.Enabled = chkDigitalSignature.Checked; };
            txtDigitalSignature.TextChanged += (s, e) => archiveFormatOption.DigitalSignature = txtDigitalSignature.Text;
        }

        private void OnRefreshDriveInformation()
        {
            if (RefreshDriveInformation != null)
                RefreshDriveInformation(this, EventArgs.Empty);
        }

        public bool HaveExportDevices
        {
            get { return archiveFormatOption.CameraDevices.Count > 0; }
        }

        /// <summary>
        /// Takes the devices (cameras and audio inputs apart) and the stored export settings.
        /// </summary>
        public void LoadData(IMCSConnecter connection, ExportTaskItem taskItem, List<Device> devices)
        {
            ExportSetting setting = connection.Data.SystemSettings.CreateSettingInstance<ExportSetting>();
            archiveFormatOption.CameraDevices.Clear();
            archiveFormatOption.AudioDevices.Clear();
            lstDevices.Items.Clear();
            foreach (Device device in devices)
            {
                if (device.IsAudioIn)
                    archiveFormatOption.AudioDevices.Add(device);
                else
                    archiveFormatOption.CameraDevices.Add(device);
                lstDevices.Items.Add(device.DisplayText);
            }

            chkExpiredDay.Checked = setting.UseExpiredDay;
            spinExpiredDay.Value = Math.Max(1, Math.Min(ExportSetting.MaximumExpiredDay, setting.ExpiredDay));
            archiveFormatOption.UseExpiredDay = setting.UseExpiredDay;
            archiveFormatOption.ExpiredDay = Convert.ToInt32(spinExpiredDay.Value);
            spinExpiredDay.Enabled = setting.UseExpiredDay;
            chkIncludeViewer.Checked = setting.IncludeViewer;
            archiveFormatOption.IncludeViewer = setting.IncludeViewer;
            chkDigitalSignature.Checked = setting.UseDigitalSignature;
            txtDigitalSignature.Text = setting.DigitalSignatureKey;
            txtDigitalSignature.Enabled = setting.UseDigitalSignature;
            archiveFormatOption.UseDigitalSignature = setting.UseDigitalSignature;
            archiveFormatOption.DigitalSignature = setting.DigitalSignatureKey;

            OnRefreshDriveInformation();
        }

        /// <summary>
        /// The page's own option object: later edits on the page still change it.
        /// </summary>
        public List<ArchiveFormatOption> GetOptions()
        {
            return new List<ArchiveFormatOption>() { archiveFormatOption };
        }
    }
}
