using System;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;

namespace Teldalia.Client.RemoteClient
{
    /// <summary>
    /// The critical system view: the cameras that are not connected and the servers that are
    /// disconnected, kept up to date from PmodCriticalSystemView's node events. A camera or server
    /// that turns critical raises EventCall (the main form blinks its alarm icon); Close raises
    /// HideEvent.
    /// </summary>
    public class PageCriticalSystemView : UserControl
    {
        private readonly DataGridView grid = new DataGridView();
        private PmodCriticalSystemView model;

        public event EventHandler EventCall;
        public event EventHandler HideEvent;

        public PageCriticalSystemView()
        {
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.RowHeadersVisible = false;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grid.Columns.Add("ItemType", "Type");
            this.grid.Columns.Add("ItemName", "Name");
            this.grid.Columns.Add("Status", "Status");
            this.grid.Columns.Add("EventTime", "Time");
            this.grid.Columns.Add("SiteName", "Site");

            Button buttonClose = new Button();
            buttonClose.Text = "Close";
            buttonClose.Dock = DockStyle.Bottom;
            buttonClose.Click += delegate { if (HideEvent != null) HideEvent(this, EventArgs.Empty); };

            this.Controls.Add(this.grid);
            this.Controls.Add(buttonClose);
        }

        /// <summary>
        /// Lists what is critical now and follows the changes of the connection's data.
        /// </summary>
        public void LoadData(BRANELORConnection connection)
        {
            this.model = new PmodCriticalSystemView(connection);
            this.model.UpdateCameraNodeEvent += model_UpdateCameraNodeEvent;
            this.model.UpdateServerNodeEvent += model_UpdateServerNodeEvent;
            this.model.DeleteCameraNodeEvent += model_DeleteCameraNodeEvent;
            this.model.DeleteServerNodeEvent += model_DeleteServerNodeEvent;

            foreach (Server server in connection.Data.GetEntityList<Server>())
            {
                CriticalItem item = new CriticalItem(server);
                if (item.IsEvent)
                    this.model.ExistServerItem(item);
            }
            foreach (Camera camera in connection.Data.GetEntityList<Camera>())
            {
                CriticalItem item = new CriticalItem(camera);
                if (item.IsEvent)
                    this.model.ExistCameraItem(item);
            }
            this.RefreshList();
        }

        /// <summary>
        /// Tells the page whether its window is shown.
        /// </summary>
        public void ShowWindow(bool show)
        {
            if (show)
                this.RefreshList();
        }

        private void model_UpdateCameraNodeEvent(object sender, EventArgs e)
        {
            Camera camera = sender as Camera;
            if (camera == null && sender is Device)
                camera = ((Device)sender).Camera;
            if (camera == null)
                return;

            CriticalItem item = new CriticalItem(camera);
            this.model.DeleteCamera(camera.ID);
            if (item.IsEvent)
            {
                this.model.ExistCameraItem(item);
                this.OnEventCall();
            }
            this.RefreshListLater();
        }

        private void model_UpdateServerNodeEvent(object sender, EventArgs e)
        {
            Server server = sender as Server;
            if (server == null)
                return;

            CriticalItem old = this.model.GetServerCriticalItem(server.ID);
            if (old != null)
                this.model.ServerList.Remove(old);
            CriticalItem item = new CriticalItem(server);
            if (item.IsEvent)
            {
                this.model.ExistServerItem(item);
                this.OnEventCall();
            }
            this.RefreshListLater();
        }

        private void model_DeleteCameraNodeEvent(object sender, EventArgs e)
        {
            this.model.DeleteCamera((int)sender);
            this.RefreshListLater();
        }

        private void model_DeleteServerNodeEvent(object sender, EventArgs e)
        {
            CriticalItem old = this.model.GetServerCriticalItem((int)sender);
            if (old != null)
                this.model.ServerList.Remove(old);
            this.RefreshListLater();
        }

        private void OnEventCall()
        {
            if (EventCall != null)
                EventCall(this, EventArgs.Empty);
        }

        private void RefreshListLater()
        {
            if (this.IsHandleCreated && this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(this.RefreshList));
            else
                this.RefreshList();
        }

        private void RefreshList()
        {
            if (this.model == null)
                return;

            this.grid.Rows.Clear();
            foreach (CriticalItem item in this.model.ServerList)
                this.grid.Rows.Add(item.ItemType, item.ItemName, item.Status, item.EventTime, item.SiteName);
            foreach (CriticalItem item in this.model.CameraList)
                this.grid.Rows.Add(item.ItemType, item.ItemName, item.Status, item.EventTime, item.SiteName);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.model != null)
                this.model.Dispose();
            base.Dispose(disposing);
        }
    }
}
