/*
 * Shows one storage server's local information on a page that can collapse. LoadData must run
 * first: it records the page size and either binds the information to the read-only fields or,
 * when there is none, shows only the server name and hides the detail button. Collapsing the group
 * shrinks the page to a header strip, and expanding it restores the recorded size. The detail
 * button sets device counts on the kept information and opens it in a modal window.
 */
using System;
using System.Windows.Forms;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Properties;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using DevExpress.XtraLayout.Utils;

namespace Teldalia.Client.Shared.Pages
{
    public partial class PageServerInformation : DevExpress.XtraEditors.XtraUserControl
    {

        private ServerLocalInformation _serverInformation;
        private StorageServer _storageServer;
        private System.Drawing.Size basicSize;
        public PageServerInformation()
        {
            InitializeComponent();
        }

        private void BeforeDisposeComponents(bool disposing)
        {
        }

        public void LoadData(StorageServer storageServer, ServerLocalInformation serverInformation)
        {
            // Recorded before binding so that GroupExpandChanged can restore this size after a
            // collapse.
            basicSize = Size;

            if (serverInformation == null)
            {
                textEditName.Text = string.Format("{0}", storageServer.Name);
                layoutControlGroup1.Text = Resources.NoInformation;
                butShowDetailInformation.Visible = false;
            }
            else
            {
                layoutControlGroup1.Text = string.Format("{0} ({1})", storageServer.Name, storageServer.Server.Address);
                _serverInformation = serverInformation;
                _storageServer = storageServer;
                bindingSource.DataSource = serverInformation;
            }

        }

        private void dataLayoutControl1_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {
            if (e.Group.Expanded)
            {
                Size = basicSize;
            }
            else
            {
                // Leaves room for the group header plus the button panel; for example, a 40-pixel
                // panel gives a height of 70.
                Size = new System.Drawing.Size(Size.Width, 30 + panel1.Size.Height);
            }
        }

        private void butShowDetailInformation_Click(object sender, EventArgs e)
        {
            if (_serverInformation == null)
            {
                _serverInformation = new ServerLocalInformation();
            }

            // Runs on every click before the dialog opens. The data store is cast with as, so a
            // store of another type is passed as null.
            _serverInformation.SetDeviceCount(_storageServer, Global.BRANELORConnection.Data as TeldaliaDataStore);

            ServerInformationForm formInformation = new ServerInformationForm();
            formInformation.LoadData(_serverInformation);
            formInformation.StartPosition = FormStartPosition.CenterScreen;
            formInformation.TopMost = true;
            // ShowDialog blocks until the window closes, and the form is disposed right after.
            formInformation.ShowDialog();
            formInformation.Dispose();
        }

    }
}
