using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Common.Entities;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    /// <summary>
    /// The result of a health-check log search of an IP device: each check's period, firmware and
    /// failure counts.
    /// </summary>
    public class PageHealthCheckView : XtraUserControl, ILogView
    {
        private readonly TeldaliaTreeList teldaliaTreeList1 = new TeldaliaTreeList();
        private readonly TreeListColumn colCheckStart;
        private readonly TreeListColumn colCheckEnd;

        public PageHealthCheckView()
        {
            teldaliaTreeList1.Dock = DockStyle.Fill;
            teldaliaTreeList1.OptionsBehavior.Editable = false;
            colCheckStart = LogViewColumns.Add(teldaliaTreeList1, "LocalCheckStartTime", "Check start");
            colCheckEnd = LogViewColumns.Add(teldaliaTreeList1, "LocalCheckEndTime", "Check end");
            LogViewColumns.Add(teldaliaTreeList1, "DeviceName", "Device");
            LogViewColumns.Add(teldaliaTreeList1, "FirmwareVersion", "Firmware");
            LogViewColumns.Add(teldaliaTreeList1, "ConnectionFailures", "Connection failures");
            LogViewColumns.Add(teldaliaTreeList1, "RecordingFailures", "Recording failures");
            LogViewColumns.Add(teldaliaTreeList1, "StorageFailures", "Storage failures");
            LogViewColumns.Add(teldaliaTreeList1, "VideoSignalFailures", "Video signal failures");
            Controls.Add(teldaliaTreeList1);
        }

        /// <summary>
        /// The device whose checks are shown.
        /// </summary>
        public Device RelatedDevice { get; set; }

        public bool UseLongDateTime { get; set; }

        public TeldaliaTreeList TreeList
        {
            get { return teldaliaTreeList1; }
        }

        public void LoadData(IList list)
        {
            foreach (TreeListColumn column in new[] { colCheckStart, colCheckEnd })
            {
                column.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
                column.Format.FormatString = UseLongDateTime ? "G" : "T";
            }
            teldaliaTreeList1.DataSource = list;
            teldaliaTreeList1.RefreshDataSource();
        }
    }
}
