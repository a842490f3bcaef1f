using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// The information of every storage server side by side: what each reported of itself
    /// (ServerInformationForm's data) with its device counts. A server whose information cannot
    /// be read shows its name alone.
    /// </summary>
    public class AllServerInformationForm : XtraForm
    {
        private readonly ListView lstServers = new ListView();

        public AllServerInformationForm()
        {
            this.Text = "Server Information";
            this.Width = 900;
            this.Height = 400;
            this.lstServers.Dock = DockStyle.Fill;
            this.lstServers.View = View.Details;
            this.lstServers.FullRowSelect = true;
            foreach (string column in new[] { "Server", "Version", "OS", "Machine", "Processors", "Cameras", "Video Servers", "Devices" })
                this.lstServers.Columns.Add(column, 100);
            this.Controls.Add(this.lstServers);
        }

        public void LoadData(DataModel dataModel)
        {
            this.lstServers.Items.Clear();
            foreach (StorageServer storageServer in dataModel.StorageServers)
            {
                ServerLocalInformation info = null;
                try
                {
                    info = ServerLocalInformation.GetServerInformation(storageServer.StorageServerInfo);
                    info.SetDeviceCount(storageServer, dataModel);
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex.Message);
                    info = null;
                }

                if (info == null)
                {
                    this.lstServers.Items.Add(new ListViewItem(storageServer.Name));
                    continue;
                }
                this.lstServers.Items.Add(new ListViewItem(new[] { storageServer.Name, info.ServerVision, info.OSVersion, info.MachineName,
                    info.ProcessorCount.ToString(), info.CameraTotalCount.ToString(), info.VideoServerTotalCount.ToString(), info.DeviceTotalCount.ToString() }));
            }
        }
    }
}
