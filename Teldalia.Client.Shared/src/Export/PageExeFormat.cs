/*
 * Collects the settings for an EXE-format export: camera devices, an output file name and an
 * optional file password, all kept in one ExeFormatOption object. LoadData binds the page to a
 * connection and export task and seeds the camera list. The event handlers wired in the designer
 * then write each edit straight back into that object, and GetOptions hands the same object to the
 * caller. The connection-based properties need LoadData to have run first; until then Connection
 * is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using System.Reflection;
namespace Teldalia.Client.Shared.Export
{
    public partial class PageExeFormat : TeldaliaPageBase
    {
        protected IMCSConnecter Connection
        {
          get { return branelorConnecter; }
        }
        protected IClientDataService DataService
        {
            get { return this.Connection.Data; }
        }
        protected User CurrentUser
        {
          get { return Connection.User; }
        }
        protected Common.Data.SystemSettingsManager SystemSettings
        {
            get { return this.DataService.SystemSettings; }
        }
        /// <summary>
        /// This is the only accessor that checks for a missing connection; it returns null before
        /// LoadData instead of throwing.
        /// </summary>
        protected IVideoManager VideoManager
        {
            get
            {
                if (this.branelorConnecter == null)
                    return null;

                return this.branelorConnecter.VideoManager;
            }
        }
        IMCSConnecter branelorConnecter;
        ExportTaskItem exportTaskItem;
        /// <summary>
        /// The single option object that this page edits and that GetOptions returns.
        /// </summary>
        private ExeFormatOption exeFormatOption = new ExeFormatOption();

        public PageExeFormat()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Works only once: after branelorConnecter is set, any later call returns at once and
        /// ignores its task and devices. The password box starts disabled and empty, and
        /// txtFileName shows whatever FileName the option already holds.
        /// </summary>
        public void LoadData(IMCSConnecter connection, ExportTaskItem taskItem, List<Device> devices)
        {           
            if (this.branelorConnecter != null) return;
                        
            this.branelorConnecter = connection;
            this.exportTaskItem = taskItem;
            foreach(Device device in devices)
            {
                exeFormatOption.AddCameraDevice(device);
            }
            // SystemSettings goes through Connection, so this call must come after the connection
            // is stored above.
            this.SystemSettings.CreateSettingInstance<HelperClass.Entities.ExportSetting>();          
            this.chkPassword.Checked = false;
            this.lblPublicKey.Enabled = this.chkPassword.Checked;
            this.txtPassword.Enabled = this.chkPassword.Checked;
            this.txtPassword.Text = string.Empty;
            this.txtFileName.Text = exeFormatOption.FileName;
            // The tree list is initialized before it is bound to the option's CameraDevices
            // collection, so later adds and removals show up after RefreshDataSource.
            lstCameras.ForceInitialize();
            lstCameras.DataSource = exeFormatOption.CameraDevices;
            lstCameras.RefreshDataSource();            
        }

        /// <summary>
        /// Wraps the live object rather than a copy, so later edits on the page still change what
        /// the caller holds.
        /// </summary>
        public List<ExeFormatOption> GetOptions()
        {
            return new List<ExeFormatOption>() { this.exeFormatOption };
        }

        #region event
        /// <summary>
        /// Unchecking only disables the box; any password already typed stays in FilePassword.
        /// </summary>
        private void chkPassword_CheckedChanged(object sender, EventArgs e)
        {
            this.exeFormatOption.UseFilePassword = this.chkPassword.Checked;
            this.lblPublicKey.Enabled = this.chkPassword.Checked;
            this.txtPassword.Enabled = this.chkPassword.Checked;
        }
       

        private void butAddCamera_Click(object sender, EventArgs e)
        {
            PopupForm FindForm = new PopupForm();
            // The find model is created by reflection from the assembly named
            // "Client.PresentationModel", with a case-insensitive type lookup and the connection
            // as its only constructor argument.
            IPmodFindData pmodFindData = (IPmodFindData)System.Reflection.Assembly.Load("Client.PresentationModel").CreateInstance(
                            "Teldalia.Client.PresentationModel.Shared.PmodFindData", true, BindingFlags.Default,
                            null, new Object[] { this.branelorConnecter }, null, null);
            PageFindNode page = new PageFindNode();
            pmodFindData.SetViewTypes(new List<FindViewType>() { FindViewType.System, FindViewType.CustomGroup });
            pmodFindData.SetFindNodeTypes(new List<TeldaliaNodeType>() { TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.CustomGroup });

            // Cameras without System_ConfigManager permission for the current user are passed to
            // the find model as denied nodes, listed by their Device.
            List<ITeldaliaTreeNode> deniedNodes = new List<ITeldaliaTreeNode>();
            foreach (Camera camera in DataService.GetEntityList<Camera>())
            {
                if (!CurrentUser.HasDevicePermission(PermissionsEnum.System_ConfigManager, camera.DeviceID))
                {
                    deniedNodes.Add(camera.Device);
                    continue;
                }
            }
            pmodFindData.SetDeniedNodes(deniedNodes);
            page.InitConfigPage(pmodFindData);
            FindForm.Text = "Find Camera";
            FindForm.LoadConfigPage(page);
            DialogResult findResult = FindForm.ShowDialog();
            // The selection is read before the form is disposed.
            Device Device = pmodFindData.SelectedNode as Device;
            FindForm.Dispose();
            // Only Cancel aborts; any other dialog result goes on to use the selection.
            if (findResult == DialogResult.Cancel)
            {
                return;
            }

            if (Device == null)
            {
                return;
            }
            // Adding the same camera twice shows an error instead; the test uses the list's
            // Contains, which compares Device instances by their equality.
            if (exeFormatOption.CameraDevices.Contains(Device))
            {
                CustomMessageBox.Show(string.Format(Properties.Resources.ExportAddDeviceError + " '{0}'.", Device.DisplayText), Properties.Resources.ErrorTitle,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }
            else
            {
                exeFormatOption.AddCameraDevice(Device);
                lstCameras.RefreshDataSource();
                lstCameras.FocusNodeByData(Device);   
            }
        }

        /// <summary>
        /// The selected nodes are copied first, so the loop works on a fixed snapshot. Nodes
        /// without a Device record are skipped, and the list is refreshed once after all removals.
        /// </summary>
        private void butDelCamera_Click(object sender, EventArgs e)
        {
            DevExpress.XtraTreeList.TreeListMultiSelection selection = this.lstCameras.Selection;
            List<DevExpress.XtraTreeList.Nodes.TreeListNode> sourceSelect = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in selection)
            {
                sourceSelect.Add(node);
            }

            {
                for (int i = sourceSelect.Count - 1; i >= 0; i--)
                {
                    Device device = lstCameras.GetDataRecordByNode(sourceSelect[i]) as Device;
                    if (device == null)
                    {
                        continue;
                    }
                    exeFormatOption.RemoveCameraDevice(device);
                }
                lstCameras.RefreshDataSource();
            }    
        }

        /// <summary>
        /// Each text change writes straight to FilePassword, even while the box is disabled.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            this.exeFormatOption.FilePassword = this.txtPassword.Text;
        }

        /// <summary>
        /// FileName follows each keystroke, so GetOptions always reflects the current text.
        /// </summary>
        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            this.exeFormatOption.FileName = this.txtFileName.Text;
        }
            #endregion
    }
}
