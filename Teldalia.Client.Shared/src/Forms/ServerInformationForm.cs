/*
 * Shows one ServerLocalInformation record. LoadData binds it to the read-only editors and fills
 * the tree list, and expanding or collapsing the layout group moves the splitter.
 */
using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Generic;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Teldalia.Client.Shared.Properties;

namespace Teldalia.Client.Shared.Forms
{
    public partial class ServerInformationForm : CustomXtraForm
    {
        /// <summary>
        /// Split position captured at the end of LoadData and restored when the group is expanded
        /// again.
        /// </summary>
        private int splitterMovedHeight;
        public ServerInformationForm()
        {
            InitializeComponent();
        }

        public void LoadData(ServerLocalInformation value)
        {
            // A null value leaves the editors, list and title untouched.
            if (value == null)
                return;

            this.bindingSource.DataSource = value;

            foreach (ServerLocalInformation.DSIInfo info in value.DSIInformations)
            {
                // FileSize is shown in whole kilobytes by integer division, so 2047 bytes shows as
                // 1KB.
                this.lstDSIInfo.AppendNode(
                    new object[] 
                    { 
                        info.Name, 
                        info.Version, 
                        String.Format("{0}KB", (info.FileSize / 1024).ToString()), 
                        info.Created
                    }
                , null);
            }
            this.layoutControlGroupTitle.Text  = String.Format("{0}", value.ServerName == null ? Resources.NoInformationServer : value.ServerName );
            this.splitterMovedHeight = this.splitterControl1.SplitPosition;
        }

        private void dataLayoutControl1_GroupExpandChanged(object sender, LayoutGroupEventArgs e)
        {
            // Collapsing leaves a 20-pixel strip for the group header, and expanding restores the
            // height saved at load.
            if (e.Group.Expanded)
            {
                this.splitterControl1.SplitPosition = this.splitterMovedHeight;

            }
            else
                this.splitterControl1.SplitPosition = 20;
        }
    }
}
