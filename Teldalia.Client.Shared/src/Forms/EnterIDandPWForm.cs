/*
 * A modal dialog that lists network devices in a grid so the user can enter a login name and
 * password for each one, and can optionally pick a storage server as the target. The constructor
 * gathers the storage servers to offer, and Load binds both the caller's device list and those
 * servers to the controls, preselecting the passed-in server's storage server. Two default boxes
 * push their text into every top-level grid row as the user types. OK or Enter resolves the picked
 * storage server ID into TargetServer and sets DialogResult to OK, while Cancel or Escape sets it
 * to Cancel. The caller then reads Devices and TargetServer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.StyleFormatConditions;

using Teldalia.Common.Data;
using Teldalia.Common.IPFinder;

using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Pages;

namespace Teldalia.Client.Shared.Forms
{
    /// <summary>
    /// Form for input device login informations
    /// </summary>
    public class EnterIDandPWForm : CustomXtraForm
    {
        /// <summary>
        /// Exposes the Datastore
        /// </summary>
        private IDataStore dataStore;
        /// <summary>
        /// Holds new Devices that is searched or from the local IP Finder Database
        /// </summary>
        private List<NetworkDeviceInformation> deviceInformations;
        /// <summary>
        /// Holds list of storageservers with servers
        /// </summary>
        private SortedBindingList<StorageServer> storageServers;
        /// <summary>
        /// Holds target storage server
        /// </summary>
        private Server targetServer;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Teldalia Datastore</param>
        /// <param name="server"></param>
        /// <param name="inputed">new Devices that is searched or from the local IP Finder Database</param>
        public EnterIDandPWForm(IDataStore data, Server server, List<NetworkDeviceInformation> inputed)
        {
            // Designer setup must run first, because the code below hides lblStorageServer and
            // lookUpServers.
            InitializeComponent();

            // The data store is kept because SaveChanges looks up the selected storage server
            // through it after the constructor has returned.
            this.dataStore = data;
            this.deviceInformations = inputed;
            this.targetServer = server;


            // This list is built fresh for each dialog and later becomes the lookup's data source
            // in Load, so its filtering decides what the user can pick.
            storageServers = new SortedBindingList<StorageServer>();


            // Only enabled storage servers that have a Server are offered, since SaveChanges reads
            // ss.Server as the target.
            foreach (StorageServer ss in dataStore.GetEntityList<StorageServer>())
            {
                if (ss.Server == null) continue;
                if (ss.Enabled == false) continue;

                storageServers.Add(ss);
            }

            // With no storage server to choose from, the picker is hidden and TargetServer stays
            // as passed in unless the dialog is confirmed.
            if (storageServers.Count <= 0)
            {
                lblStorageServer.Visible = false; lookUpServers.Visible = false;
            }
        }

        #region Properties

        /// <summary>
        /// Returns the same list passed to the constructor, so edits made in the grid are visible
        /// to the caller.
        /// </summary>
        public List<NetworkDeviceInformation> Devices
        {
            get { return deviceInformations; }
        }

        /// <summary>
        /// Holds the server passed to the constructor until the dialog is confirmed. After
        /// SaveChanges it holds the Server of the chosen storage server, or null when nothing is
        /// chosen.
        /// </summary>
        public Server TargetServer
        {
            get { return targetServer; }
        }

        #endregion

        #region Key Command

        /// <summary>
        /// On a form shown with ShowDialog, setting DialogResult in SaveChanges or CancelChanges
        /// closes the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and Escape close the dialog only while no grid cell is being edited. The key
            // is still passed to the base in every case.
            if (lstIDandPassword.ActiveEditor == null)
            {
                // only work when no cell editor is active. otherwise pass it to the editor
                switch (keyData)
                {
                    case Keys.Enter:
                        SaveChanges();
                        break;
                    case Keys.Escape:
                        CancelChanges();
                        break;
                    default:
                        break;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Update login informations
        /// </summary>
        private void UpdateLoginInformations()
        {

            // Only devices whose login name and password are both empty get the default values, so
            // credentials entered per device are kept.
            if (deviceInformations.Count <= 0)
                return;

            // Only rows with both fields empty qualify. For example, a device with LoginName
            // "admin" and an empty password keeps both values untouched.
            foreach (NetworkDeviceInformation device in deviceInformations)
            {
                if (string.IsNullOrEmpty(device.LoginName)
                    && string.IsNullOrEmpty(device.LoginPassword))
                {
                    // EditValue is cast straight to string, so an untouched default box yields
                    // null rather than an empty string.
                    device.LoginName = (string)txtDefaultID.EditValue;
                    device.LoginPassword = (string)txtDefaultPassword.EditValue;
                }

            }

        }

        /// <summary>
        /// Needs lookUpServers.EditValue to hold a boxed int, which Load and the Delete handler
        /// both ensure. For example, a picked entry with StorageServerID 5 is found by ID, and its
        /// Server becomes TargetServer.
        /// </summary>
        private void SaveChanges()
        {
            // The lookup value is a storage server ID, with 0 meaning none (set by Load and the
            // Delete button). If no storage server is found for it, TargetServer becomes null.
            StorageServer ss = dataStore.FindEntityByID<StorageServer>((int)lookUpServers.EditValue);
            targetServer = ss == null ? null : ss.Server;
            this.DialogResult = DialogResult.OK;
        }

        private void CancelChanges()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Event Handlers

        private void EnterIDandPWForm_Load(object sender, EventArgs e)
        {

            // The grid is bound to the caller's own list rather than a copy, so cell edits and
            // SetValue calls write into the same NetworkDeviceInformation objects the caller
            // holds. RefreshDataSource makes the grid re-read that list.
            lstIDandPassword.DataSource = deviceInformations;
            lstIDandPassword.RefreshDataSource();


            // The lookup binds by StorageServerID, so the value set below must be a storage server
            // ID, not a server ID.
            this.lookUpServers.Properties.DataSource = storageServers;

            // With no target server, 0 selects nothing.
            lookUpServers.EditValue = (targetServer!=null) ? targetServer.StorageServer.ID : 0;

        }


        /// <summary>
        /// OK and Cancel go through the same methods as Enter and Escape, so both paths set
        /// TargetServer the same way. Other button types are ignored.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.OK:
                    SaveChanges();
                    break;
                case PageButton.Cancel:
                    CancelChanges();
                    break;
            }
        }

        private void txtDefaultID_EditValueChanged(object sender, EventArgs e)
        {
            // Typing a default overwrites the login name of every top-level row, including names
            // already entered per row.
            foreach (TreeListNode node in lstIDandPassword.Nodes)
            {
                // SetValue writes through the column's FieldName "LoginName" into the bound
                // device. With three rows and "admin" typed, all three rows get "admin" on each
                // keystroke's EditValue change.
                node.SetValue(colLoginName, txtDefaultID.EditValue);
            }
        }

        private void txtDefaultPassword_EditValueChanged(object sender, EventArgs e)
        {
            // Typing a default overwrites the password of every top-level row, including passwords
            // already entered per row.
            foreach (TreeListNode node in lstIDandPassword.Nodes)
            {
                // The value goes through the "LoginPassword" field, which is shown masked with '*'
                // by the column's text editor.
                node.SetValue(colLoginPassword, txtDefaultPassword.EditValue);
            }
        }

        private void lookUpServers_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Delete button clears the selection. Other buttons keep their default
            // behaviour.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                return;

            // 0 is the same "no server" value that Load uses.
            this.lookUpServers.EditValue = 0;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Control fields are created and configured in InitializeComponent. The event handlers
        /// above run only because of the subscriptions made there.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private TeldaliaTreeList lstIDandPassword;
        private TreeListColumn colManufacturer;
        private TreeListColumn colDeviceModel;
        private TreeListColumn colDeviceName;
        private TreeListColumn colIPAddress;
        private TreeListColumn colPort;
        private TreeListColumn colMacAddress;
        private TreeListColumn colLoginName;
        private TreeListColumn colLoginPassword;
        private TreeListColumn colIsAddedAddress;
        private PageButtons pageButtons1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private LabelControl labelControl1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private LabelControl labelControl2;
        private TextEdit txtDefaultID;
        private TextEdit txtDefaultPassword;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private LabelControl lblStorageServer;
        private LookUpEdit lookUpServers;

        /// <summary>
        /// Disposes the component container before letting the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid columns so that manufacturer, model, IP, port, MAC and the
        /// added-address flag are not editable, while login name and password use text editors. It
        /// colours whole rows through format conditions, one of which matches IsAddedAddress equal
        /// to true. It binds the lookup with ValueMember StorageServerID and DisplayMember
        /// DisplayText, and subscribes the Load, button-click and EditValueChanged handlers. Most
        /// texts, fonts, masks and sizes are read from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EnterIDandPWForm));
            StyleFormatCondition styleFormatCondition1 = new StyleFormatCondition();
            StyleFormatCondition styleFormatCondition2 = new StyleFormatCondition();
            this.colDeviceModel = new TreeListColumn();
            this.colIsAddedAddress = new TreeListColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.lstIDandPassword = new TeldaliaTreeList();
            this.colManufacturer = new TreeListColumn();
            this.colDeviceName = new TreeListColumn();
            this.colIPAddress = new TreeListColumn();
            this.colPort = new TreeListColumn();
            this.colMacAddress = new TreeListColumn();
            this.colLoginName = new TreeListColumn();
            this.repositoryItemTextEdit2 = new RepositoryItemTextEdit();
            this.colLoginPassword = new TreeListColumn();
            this.repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            this.pageButtons1 = new PageButtons();
            this.teldaliaTableLayoutPanel1 = new TeldaliaTableLayoutPanel();
            this.lblStorageServer = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.txtDefaultID = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.txtDefaultPassword = new TextEdit();
            this.lookUpServers = new LookUpEdit();
            ((ISupportInitialize)(this.lstIDandPassword)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.txtDefaultID.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDefaultPassword.Properties)).BeginInit();
            ((ISupportInitialize)(this.lookUpServers.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colDeviceModel
            // 
            resources.ApplyResources(this.colDeviceModel, "colDeviceModel");
            this.colDeviceModel.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colDeviceModel.AppearanceCell.GradientMode");
            this.colDeviceModel.AppearanceCell.Image = null;
            this.colDeviceModel.AppearanceCell.Options.UseFont = true;
            this.colDeviceModel.AppearanceHeader.Font = (Font)resources.GetObject("colDeviceModel.AppearanceHeader.Font");
            this.colDeviceModel.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colDeviceModel.AppearanceHeader.GradientMode");
            this.colDeviceModel.AppearanceHeader.Image = null;
            this.colDeviceModel.AppearanceHeader.Options.UseFont = true;
            this.colDeviceModel.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceModel.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colDeviceModel.FieldName = "DeviceModelName";
            this.colDeviceModel.Name = "colDeviceModel";
            this.colDeviceModel.OptionsColumn.AllowEdit = false;
            this.colDeviceModel.OptionsColumn.AllowFocus = false;
            this.colDeviceModel.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDeviceModel.OptionsColumn.AllowSort = false;
            this.colDeviceModel.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colIsAddedAddress
            // 
            resources.ApplyResources(this.colIsAddedAddress, "colIsAddedAddress");
            this.colIsAddedAddress.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colIsAddedAddress.AppearanceCell.GradientMode");
            this.colIsAddedAddress.AppearanceCell.Image = null;
            this.colIsAddedAddress.AppearanceCell.Options.UseFont = true;
            this.colIsAddedAddress.AppearanceHeader.Font = (Font)resources.GetObject("colIsAddedAddress.AppearanceHeader.Font");
            this.colIsAddedAddress.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colIsAddedAddress.AppearanceHeader.GradientMode");
            this.colIsAddedAddress.AppearanceHeader.Image = null;
            this.colIsAddedAddress.AppearanceHeader.Options.UseFont = true;
            this.colIsAddedAddress.FieldName = "IsAddedAddress";
            this.colIsAddedAddress.Name = "colIsAddedAddress";
            this.colIsAddedAddress.OptionsColumn.AllowEdit = false;
            this.colIsAddedAddress.OptionsColumn.AllowFocus = false;
            this.colIsAddedAddress.OptionsColumn.AllowMove = false;
            this.colIsAddedAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colIsAddedAddress.OptionsColumn.AllowSort = false;
            this.colIsAddedAddress.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // lstIDandPassword
            // 
            this.lstIDandPassword.AccessibleDescription = null;
            this.lstIDandPassword.AccessibleName = null;
            this.lstIDandPassword.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstIDandPassword, "lstIDandPassword");
            this.lstIDandPassword.BackgroundImage = null;
            this.lstIDandPassword.CheckboxColumn = null;
            this.lstIDandPassword.Columns.AddRange(new TreeListColumn[] {
            this.colManufacturer,
            this.colDeviceModel,
            this.colDeviceName,
            this.colIPAddress,
            this.colPort,
            this.colMacAddress,
            this.colLoginName,
            this.colLoginPassword,
            this.colIsAddedAddress});
            this.lstIDandPassword.Font = null;
            styleFormatCondition1.Appearance.ForeColor = (Color)resources.GetObject("resource.ForeColor");
            styleFormatCondition1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("resource.GradientMode");
            styleFormatCondition1.Appearance.Image = null;
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colDeviceModel;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Appearance.ForeColor = (Color)resources.GetObject("resource.ForeColor1");
            styleFormatCondition2.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("resource.GradientMode1");
            styleFormatCondition2.Appearance.Image = null;
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colIsAddedAddress;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.lstIDandPassword.FormatConditions.AddRange(new StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.lstIDandPassword.Name = "lstIDandPassword";
            this.lstIDandPassword.OptionsBehavior.UseTabKey = true;
            this.lstIDandPassword.OptionsMenu.EnableColumnMenu = false;
            this.lstIDandPassword.OptionsMenu.EnableFooterMenu = false;
            this.lstIDandPassword.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstIDandPassword.OptionsView.ShowIndicator = false;
            this.lstIDandPassword.OptionsView.ShowRoot = false;
            this.lstIDandPassword.PopupHandler = null;
            this.lstIDandPassword.PopupMenu = null;
            this.lstIDandPassword.ReadOnly = true;
            this.lstIDandPassword.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
            this.lstIDandPassword.UseCustomCellDrawing = false;
            this.lstIDandPassword.UseDefaultImage = false;
            this.lstIDandPassword.UsePreFocus = false;
            this.lstIDandPassword.UseToolTipData = true;
            this.lstIDandPassword.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            // 
            // colManufacturer
            // 
            resources.ApplyResources(this.colManufacturer, "colManufacturer");
            this.colManufacturer.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colManufacturer.AppearanceCell.GradientMode");
            this.colManufacturer.AppearanceCell.Image = null;
            this.colManufacturer.AppearanceCell.Options.UseFont = true;
            this.colManufacturer.AppearanceHeader.Font = (Font)resources.GetObject("colManufacturer.AppearanceHeader.Font");
            this.colManufacturer.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colManufacturer.AppearanceHeader.GradientMode");
            this.colManufacturer.AppearanceHeader.Image = null;
            this.colManufacturer.AppearanceHeader.Options.UseFont = true;
            this.colManufacturer.AppearanceHeader.Options.UseTextOptions = true;
            this.colManufacturer.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colManufacturer.FieldName = "ManufacturerName";
            this.colManufacturer.Name = "colManufacturer";
            this.colManufacturer.OptionsColumn.AllowEdit = false;
            this.colManufacturer.OptionsColumn.AllowFocus = false;
            this.colManufacturer.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colManufacturer.OptionsColumn.AllowSort = false;
            this.colManufacturer.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colDeviceName
            // 
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colDeviceName.AppearanceCell.GradientMode");
            this.colDeviceName.AppearanceCell.Image = null;
            this.colDeviceName.AppearanceCell.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Font = (Font)resources.GetObject("colDeviceName.AppearanceHeader.Font");
            this.colDeviceName.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colDeviceName.AppearanceHeader.GradientMode");
            this.colDeviceName.AppearanceHeader.Image = null;
            this.colDeviceName.AppearanceHeader.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDeviceName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colIPAddress
            // 
            resources.ApplyResources(this.colIPAddress, "colIPAddress");
            this.colIPAddress.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colIPAddress.AppearanceCell.GradientMode");
            this.colIPAddress.AppearanceCell.Image = null;
            this.colIPAddress.AppearanceCell.Options.UseFont = true;
            this.colIPAddress.AppearanceCell.Options.UseTextOptions = true;
            this.colIPAddress.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colIPAddress.AppearanceHeader.Font = (Font)resources.GetObject("colIPAddress.AppearanceHeader.Font");
            this.colIPAddress.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colIPAddress.AppearanceHeader.GradientMode");
            this.colIPAddress.AppearanceHeader.Image = null;
            this.colIPAddress.AppearanceHeader.Options.UseFont = true;
            this.colIPAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colIPAddress.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colIPAddress.FieldName = "IPAddress";
            this.colIPAddress.Name = "colIPAddress";
            this.colIPAddress.OptionsColumn.AllowEdit = false;
            this.colIPAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colIPAddress.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colPort
            // 
            resources.ApplyResources(this.colPort, "colPort");
            this.colPort.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colPort.AppearanceCell.GradientMode");
            this.colPort.AppearanceCell.Image = null;
            this.colPort.AppearanceCell.Options.UseFont = true;
            this.colPort.AppearanceCell.Options.UseTextOptions = true;
            this.colPort.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colPort.AppearanceHeader.Font = (Font)resources.GetObject("colPort.AppearanceHeader.Font");
            this.colPort.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colPort.AppearanceHeader.GradientMode");
            this.colPort.AppearanceHeader.Image = null;
            this.colPort.AppearanceHeader.Options.UseFont = true;
            this.colPort.AppearanceHeader.Options.UseTextOptions = true;
            this.colPort.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colPort.FieldName = "CommandPort";
            this.colPort.Name = "colPort";
            this.colPort.OptionsColumn.AllowEdit = false;
            this.colPort.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPort.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colMacAddress
            // 
            resources.ApplyResources(this.colMacAddress, "colMacAddress");
            this.colMacAddress.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colMacAddress.AppearanceCell.GradientMode");
            this.colMacAddress.AppearanceCell.Image = null;
            this.colMacAddress.AppearanceCell.Options.UseFont = true;
            this.colMacAddress.AppearanceCell.Options.UseTextOptions = true;
            this.colMacAddress.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.colMacAddress.AppearanceHeader.Font = (Font)resources.GetObject("colMacAddress.AppearanceHeader.Font");
            this.colMacAddress.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colMacAddress.AppearanceHeader.GradientMode");
            this.colMacAddress.AppearanceHeader.Image = null;
            this.colMacAddress.AppearanceHeader.Options.UseFont = true;
            this.colMacAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colMacAddress.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colMacAddress.FieldName = "MacAddress";
            this.colMacAddress.Name = "colMacAddress";
            this.colMacAddress.OptionsColumn.AllowEdit = false;
            this.colMacAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMacAddress.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLoginName
            // 
            resources.ApplyResources(this.colLoginName, "colLoginName");
            this.colLoginName.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colLoginName.AppearanceCell.GradientMode");
            this.colLoginName.AppearanceCell.Image = null;
            this.colLoginName.AppearanceCell.Options.UseFont = true;
            this.colLoginName.AppearanceHeader.Font = (Font)resources.GetObject("colLoginName.AppearanceHeader.Font");
            this.colLoginName.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colLoginName.AppearanceHeader.GradientMode");
            this.colLoginName.AppearanceHeader.Image = null;
            this.colLoginName.AppearanceHeader.Options.UseFont = true;
            this.colLoginName.AppearanceHeader.Options.UseTextOptions = true;
            this.colLoginName.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colLoginName.ColumnEdit = this.repositoryItemTextEdit2;
            this.colLoginName.FieldName = "LoginName";
            this.colLoginName.Name = "colLoginName";
            this.colLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colLoginName.OptionsColumn.AllowSort = false;
            this.colLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AccessibleDescription = null;
            this.repositoryItemTextEdit2.AccessibleName = null;
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("repositoryItemTextEdit2.Mask.AutoComplete");
            this.repositoryItemTextEdit2.Mask.BeepOnError = (bool)resources.GetObject("repositoryItemTextEdit2.Mask.BeepOnError");
            this.repositoryItemTextEdit2.Mask.EditMask = resources.GetString("repositoryItemTextEdit2.Mask.EditMask");
            this.repositoryItemTextEdit2.Mask.IgnoreMaskBlank = (bool)resources.GetObject("repositoryItemTextEdit2.Mask.IgnoreMaskBlank");
            this.repositoryItemTextEdit2.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit2.Mask.MaskType");
            this.repositoryItemTextEdit2.Mask.PlaceHolder = (char)resources.GetObject("repositoryItemTextEdit2.Mask.PlaceHolder");
            this.repositoryItemTextEdit2.Mask.SaveLiteral = (bool)resources.GetObject("repositoryItemTextEdit2.Mask.SaveLiteral");
            this.repositoryItemTextEdit2.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemTextEdit2.Mask.ShowPlaceHolders");
            this.repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemTextEdit2.Mask.UseMaskAsDisplayFormat");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // colLoginPassword
            // 
            resources.ApplyResources(this.colLoginPassword, "colLoginPassword");
            this.colLoginPassword.AppearanceCell.GradientMode = (LinearGradientMode)resources.GetObject("colLoginPassword.AppearanceCell.GradientMode");
            this.colLoginPassword.AppearanceCell.Image = null;
            this.colLoginPassword.AppearanceCell.Options.UseFont = true;
            this.colLoginPassword.AppearanceHeader.Font = (Font)resources.GetObject("colLoginPassword.AppearanceHeader.Font");
            this.colLoginPassword.AppearanceHeader.GradientMode = (LinearGradientMode)resources.GetObject("colLoginPassword.AppearanceHeader.GradientMode");
            this.colLoginPassword.AppearanceHeader.Image = null;
            this.colLoginPassword.AppearanceHeader.Options.UseFont = true;
            this.colLoginPassword.AppearanceHeader.Options.UseTextOptions = true;
            this.colLoginPassword.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.colLoginPassword.ColumnEdit = this.repositoryItemTextEdit1;
            this.colLoginPassword.FieldName = "LoginPassword";
            this.colLoginPassword.Name = "colLoginPassword";
            this.colLoginPassword.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colLoginPassword.OptionsColumn.AllowSort = false;
            this.colLoginPassword.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AccessibleDescription = null;
            this.repositoryItemTextEdit1.AccessibleName = null;
            this.repositoryItemTextEdit1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("repositoryItemTextEdit1.Appearance.GradientMode");
            this.repositoryItemTextEdit1.Appearance.Image = null;
            this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.Appearance.TextOptions.Trimming = Trimming.None;
            this.repositoryItemTextEdit1.AppearanceDisabled.GradientMode = (LinearGradientMode)resources.GetObject("repositoryItemTextEdit1.AppearanceDisabled.GradientMode");
            this.repositoryItemTextEdit1.AppearanceDisabled.Image = null;
            this.repositoryItemTextEdit1.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceDisabled.TextOptions.Trimming = Trimming.None;
            this.repositoryItemTextEdit1.AppearanceFocused.GradientMode = (LinearGradientMode)resources.GetObject("repositoryItemTextEdit1.AppearanceFocused.GradientMode");
            this.repositoryItemTextEdit1.AppearanceFocused.Image = null;
            this.repositoryItemTextEdit1.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceFocused.TextOptions.Trimming = Trimming.None;
            this.repositoryItemTextEdit1.AppearanceReadOnly.GradientMode = (LinearGradientMode)resources.GetObject("repositoryItemTextEdit1.AppearanceReadOnly.GradientMode");
            this.repositoryItemTextEdit1.AppearanceReadOnly.Image = null;
            this.repositoryItemTextEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceReadOnly.TextOptions.Trimming = Trimming.None;
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete");
            this.repositoryItemTextEdit1.Mask.BeepOnError = (bool)resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError");
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = (bool)resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank");
            this.repositoryItemTextEdit1.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit1.Mask.MaskType");
            this.repositoryItemTextEdit1.Mask.PlaceHolder = (char)resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder");
            this.repositoryItemTextEdit1.Mask.SaveLiteral = (bool)resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral");
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = (bool)resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders");
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.PasswordChar = '*';
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("pageButtons1.Appearance.GradientMode");
            this.pageButtons1.Appearance.Image = null;
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = PageButtonsType.OKCancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lblStorageServer, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.txtDefaultID, 1, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl2, 2, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.txtDefaultPassword, 3, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lookUpServers, 1, 0);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // lblStorageServer
            // 
            this.lblStorageServer.AccessibleDescription = null;
            this.lblStorageServer.AccessibleName = null;
            resources.ApplyResources(this.lblStorageServer, "lblStorageServer");
            this.lblStorageServer.Name = "lblStorageServer";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtDefaultID
            // 
            resources.ApplyResources(this.txtDefaultID, "txtDefaultID");
            this.txtDefaultID.BackgroundImage = null;
            this.txtDefaultID.EditValue = null;
            this.txtDefaultID.Name = "txtDefaultID";
            this.txtDefaultID.Properties.AccessibleDescription = null;
            this.txtDefaultID.Properties.AccessibleName = null;
            this.txtDefaultID.Properties.AutoHeight = (bool)resources.GetObject("txtDefaultID.Properties.AutoHeight");
            this.txtDefaultID.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("txtDefaultID.Properties.Mask.AutoComplete");
            this.txtDefaultID.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtDefaultID.Properties.Mask.BeepOnError");
            this.txtDefaultID.Properties.Mask.EditMask = resources.GetString("txtDefaultID.Properties.Mask.EditMask");
            this.txtDefaultID.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtDefaultID.Properties.Mask.IgnoreMaskBlank");
            this.txtDefaultID.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtDefaultID.Properties.Mask.MaskType");
            this.txtDefaultID.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtDefaultID.Properties.Mask.PlaceHolder");
            this.txtDefaultID.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtDefaultID.Properties.Mask.SaveLiteral");
            this.txtDefaultID.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtDefaultID.Properties.Mask.ShowPlaceHolders");
            this.txtDefaultID.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtDefaultID.Properties.Mask.UseMaskAsDisplayFormat");
            this.txtDefaultID.Properties.NullValuePrompt = resources.GetString("txtDefaultID.Properties.NullValuePrompt");
            this.txtDefaultID.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtDefaultID.Properties.NullValuePromptShowForEmptyValue");
            this.txtDefaultID.EditValueChanged += new EventHandler(this.txtDefaultID_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtDefaultPassword
            // 
            resources.ApplyResources(this.txtDefaultPassword, "txtDefaultPassword");
            this.txtDefaultPassword.BackgroundImage = null;
            this.txtDefaultPassword.EditValue = null;
            this.txtDefaultPassword.Name = "txtDefaultPassword";
            this.txtDefaultPassword.Properties.AccessibleDescription = null;
            this.txtDefaultPassword.Properties.AccessibleName = null;
            this.txtDefaultPassword.Properties.Appearance.GradientMode = (LinearGradientMode)resources.GetObject("txtDefaultPassword.Properties.Appearance.GradientMode");
            this.txtDefaultPassword.Properties.Appearance.Image = null;
            this.txtDefaultPassword.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDefaultPassword.Properties.Appearance.TextOptions.Trimming = Trimming.None;
            this.txtDefaultPassword.Properties.AutoHeight = (bool)resources.GetObject("txtDefaultPassword.Properties.AutoHeight");
            this.txtDefaultPassword.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("txtDefaultPassword.Properties.Mask.AutoComplete");
            this.txtDefaultPassword.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtDefaultPassword.Properties.Mask.BeepOnError");
            this.txtDefaultPassword.Properties.Mask.EditMask = resources.GetString("txtDefaultPassword.Properties.Mask.EditMask");
            this.txtDefaultPassword.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtDefaultPassword.Properties.Mask.IgnoreMaskBlank");
            this.txtDefaultPassword.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtDefaultPassword.Properties.Mask.MaskType");
            this.txtDefaultPassword.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtDefaultPassword.Properties.Mask.PlaceHolder");
            this.txtDefaultPassword.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtDefaultPassword.Properties.Mask.SaveLiteral");
            this.txtDefaultPassword.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtDefaultPassword.Properties.Mask.ShowPlaceHolders");
            this.txtDefaultPassword.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtDefaultPassword.Properties.Mask.UseMaskAsDisplayFormat");
            this.txtDefaultPassword.Properties.NullValuePrompt = resources.GetString("txtDefaultPassword.Properties.NullValuePrompt");
            this.txtDefaultPassword.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtDefaultPassword.Properties.NullValuePromptShowForEmptyValue");
            this.txtDefaultPassword.Properties.PasswordChar = '*';
            this.txtDefaultPassword.EditValueChanged += new EventHandler(this.txtDefaultPassword_EditValueChanged);
            // 
            // lookUpServers
            // 
            resources.ApplyResources(this.lookUpServers, "lookUpServers");
            this.lookUpServers.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.lookUpServers, 2);
            this.lookUpServers.EditValue = null;
            this.lookUpServers.Name = "lookUpServers";
            this.lookUpServers.Properties.AccessibleDescription = null;
            this.lookUpServers.Properties.AccessibleName = null;
            this.lookUpServers.Properties.AutoHeight = (bool)resources.GetObject("lookUpServers.Properties.AutoHeight");
            this.lookUpServers.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton((ButtonPredefines)resources.GetObject("lookUpServers.Properties.Buttons")),
            new EditorButton((ButtonPredefines)resources.GetObject("lookUpServers.Properties.Buttons1"))});
            this.lookUpServers.Properties.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo(resources.GetString("lookUpServers.Properties.Columns"), resources.GetString("lookUpServers.Properties.Columns1"))});
            this.lookUpServers.Properties.DisplayMember = "DisplayText";
            this.lookUpServers.Properties.NullText = resources.GetString("lookUpServers.Properties.NullText");
            this.lookUpServers.Properties.NullValuePrompt = resources.GetString("lookUpServers.Properties.NullValuePrompt");
            this.lookUpServers.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("lookUpServers.Properties.NullValuePromptShowForEmptyValue");
            this.lookUpServers.Properties.ShowHeader = false;
            this.lookUpServers.Properties.ValueMember = "StorageServerID";
            this.lookUpServers.ButtonClick += new ButtonPressedEventHandler(this.lookUpServers_ButtonClick);
            // 
            // EnterIDandPWForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.lstIDandPassword);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterIDandPWForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.EnterIDandPWForm_Load);
            ((ISupportInitialize)(this.lstIDandPassword)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.txtDefaultID.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDefaultPassword.Properties)).EndInit();
            ((ISupportInitialize)(this.lookUpServers.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
