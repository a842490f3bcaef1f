using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.PresentationModel.SystemEventMonitor;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    /// <summary>
    /// The status panel of a storage server in the detail view: the health data it reported last,
    /// one line per category with the time it came in.
    /// </summary>
    public class PageStorageServerStatus : XtraUserControl, IPageStatus
    {
        private readonly ListBox listStatus = new ListBox();

        public PageStorageServerStatus()
        {
            listStatus.Dock = DockStyle.Fill;
            listStatus.IntegralHeight = false;
            Controls.Add(listStatus);
        }

        public void LoadData(List<HealthData> datas)
        {
            listStatus.BeginUpdate();
            listStatus.Items.Clear();
            if (datas != null)
            {
                foreach (HealthData data in datas)
                {
                    if (data == null || data.Data == null) continue;
                    listStatus.Items.Add(string.Format("{0:G}  {1}", data.UpdatedTime, data.Data));
                }
            }
            listStatus.EndUpdate();
        }
    }
}
