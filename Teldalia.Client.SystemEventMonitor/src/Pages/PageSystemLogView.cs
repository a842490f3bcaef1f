using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    /// <summary>
    /// The result of a system log search: the server's event log records (time, event, device,
    /// user, server, description).
    /// </summary>
    public class PageSystemLogView : XtraUserControl, ILogView
    {
        private readonly TeldaliaTreeList teldaliaTreeList1 = new TeldaliaTreeList();
        private readonly TreeListColumn colLogTime;

        public PageSystemLogView()
        {
            teldaliaTreeList1.Dock = DockStyle.Fill;
            teldaliaTreeList1.OptionsBehavior.Editable = false;
            colLogTime = LogViewColumns.Add(teldaliaTreeList1, "LogLocalDateTime", "Time");
            LogViewColumns.Add(teldaliaTreeList1, "EventTypeName", "Event");
            LogViewColumns.Add(teldaliaTreeList1, "RelatedDeviceName", "Device");
            LogViewColumns.Add(teldaliaTreeList1, "RelatedUserName", "User");
            LogViewColumns.Add(teldaliaTreeList1, "RelatedServerName", "Server");
            LogViewColumns.Add(teldaliaTreeList1, "LogDescription", "Description");
            Controls.Add(teldaliaTreeList1);
        }

        /// <summary>
        /// Shows the date with the time (results over several days) or the time alone.
        /// </summary>
        public bool UseLongDateTime { get; set; }

        public TeldaliaTreeList TreeList
        {
            get { return teldaliaTreeList1; }
        }

        public void LoadData(IList list)
        {
            colLogTime.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            colLogTime.Format.FormatString = UseLongDateTime ? "G" : "T";
            teldaliaTreeList1.DataSource = list;
            teldaliaTreeList1.RefreshDataSource();
        }
    }
}
