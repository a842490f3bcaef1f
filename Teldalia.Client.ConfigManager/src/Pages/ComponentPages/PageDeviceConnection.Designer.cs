namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageDeviceConnection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDeviceConnection));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.panContainer = new ConfigPagePanel();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.groupTableLayout = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.cboSite = new DevExpress.XtraEditors.LookUpEdit();
            this.deviceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.popupEditCustomGroup = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupControlCustomGroup = new DevExpress.XtraEditors.PopupContainerControl();
            this.pageTreeView = new PageTreeView();
            this.lblCustomGroup = new DevExpress.XtraEditors.LabelControl();
            this.lblSite = new DevExpress.XtraEditors.LabelControl();
            this.descTableLayoutPanel = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.memoDesc = new DevExpress.XtraEditors.MemoEdit();
            this.addressTableLayout = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkEnablePTZ = new DevExpress.XtraEditors.CheckEdit();
            this.cameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txtConfigURL = new DevExpress.XtraEditors.ButtonEdit();
            this.txtLoginName = new DevExpress.XtraEditors.TextEdit();
            this.butChangeDevicePassword = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblNetworkAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtNetworkAddress = new DevExpress.XtraEditors.TextEdit();
            this.chkEnableAreaZoom = new DevExpress.XtraEditors.CheckEdit();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.spinPort = new DevExpress.XtraEditors.SpinEdit();
            this.teldaliaTableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblSearchPort = new DevExpress.XtraEditors.LabelControl();
            this.spinSearchPort = new DevExpress.XtraEditors.SpinEdit();
            this.teldaliaTableLayoutPanel4 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinSetupPort = new DevExpress.XtraEditors.SpinEdit();
            this.teldaliaTableLayoutPanel5 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinClipBackupPort = new DevExpress.XtraEditors.SpinEdit();
            this.teldaliaTableLayoutPanel6 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.spinHealthCheckPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaTableLayoutPanel7 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblWebPort = new DevExpress.XtraEditors.LabelControl();
            this.spinWebPort = new DevExpress.XtraEditors.SpinEdit();
            this.basicTableLayout = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblMobile = new DevExpress.XtraEditors.LabelControl();
            this.cboStorageServer = new DevExpress.XtraEditors.LookUpEdit();
            this.lblStorageServer = new DevExpress.XtraEditors.LabelControl();
            this.txtCameraCode = new DevExpress.XtraEditors.TextEdit();
            this.lblCameraCode = new DevExpress.XtraEditors.LabelControl();
            this.lblDeviceCode = new DevExpress.XtraEditors.LabelControl();
            this.txtDeviceName = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblManufacturer = new DevExpress.XtraEditors.LabelControl();
            this.lblInteropServer = new DevExpress.XtraEditors.LabelControl();
            this.cboInteropServer = new DevExpress.XtraEditors.LookUpEdit();
            this.butIPFinder = new DevExpress.XtraEditors.SimpleButton();
            this.txtDeviceCode = new DevExpress.XtraEditors.ButtonEdit();
            this.lblDateTimeInstalled = new DevExpress.XtraEditors.LabelControl();
            this.dtInstalled = new DevExpress.XtraEditors.DateEdit();
            this.mruManufacturer = new DevExpress.XtraEditors.MRUEdit();
            this.mruDeviceModel = new DevExpress.XtraEditors.MRUEdit();
            this.mruMobile = new DevExpress.XtraEditors.MRUEdit();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.chkEnableDevice = new DevExpress.XtraEditors.CheckEdit();
            this.pageButtons = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.groupTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditCustomGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlCustomGroup)).BeginInit();
            this.popupControlCustomGroup.SuspendLayout();
            this.descTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).BeginInit();
            this.addressTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnablePTZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfigURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableAreaZoom.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPort.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSearchPort.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSetupPort.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinClipBackupPort.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinHealthCheckPort.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinWebPort.Properties)).BeginInit();
            this.basicTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInteropServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInstalled.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInstalled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruManufacturer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruDeviceModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableDevice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "CameraFinder.ico");
            // 
            // panContainer
            // 
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.panContainer.Controls.Add(this.lineControl1);
            this.panContainer.Controls.Add(this.chkEnableDevice);
            this.panContainer.Controls.Add(this.popupControlCustomGroup);
            this.panContainer.Controls.Add(this.pageButtons);
            this.panContainer.MaximumSize = new System.Drawing.Size(800, 800);
            this.panContainer.Name = "panContainer";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.groupTableLayout, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.descTableLayoutPanel, 0, 6);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.addressTableLayout, 0, 4);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.basicTableLayout, 0, 2);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // groupTableLayout
            // 
            resources.ApplyResources(this.groupTableLayout, "groupTableLayout");
            this.groupTableLayout.Controls.Add(this.cboSite, 1, 1);
            this.groupTableLayout.Controls.Add(this.popupEditCustomGroup, 1, 0);
            this.groupTableLayout.Controls.Add(this.lblCustomGroup, 0, 0);
            this.groupTableLayout.Controls.Add(this.lblSite, 0, 1);
            this.groupTableLayout.Name = "groupTableLayout";
            // 
            // cboSite
            // 
            resources.ApplyResources(this.cboSite, "cboSite");
            this.cboSite.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "SiteID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboSite.Name = "cboSite";
            this.cboSite.Properties.Appearance.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSite.Properties.AppearanceFocused.Options.UseFont = true;
            serializableAppearanceObject1.Options.UseFont = true;
            this.cboSite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSite.Properties.Buttons2"))), resources.GetString("cboSite.Properties.Buttons3"), ((int)(resources.GetObject("cboSite.Properties.Buttons4"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons5"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons6"))), ((bool)(resources.GetObject("cboSite.Properties.Buttons7"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cboSite.Properties.Buttons8"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("cboSite.Properties.Buttons9"), null, null, ((bool)(resources.GetObject("cboSite.Properties.Buttons10"))))});
            this.cboSite.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboSite.Properties.Columns"), resources.GetString("cboSite.Properties.Columns1"))});
            this.cboSite.Properties.DisplayMember = "Name";
            this.cboSite.Properties.NullText = resources.GetString("cboSite.Properties.NullText");
            this.cboSite.Properties.ShowHeader = false;
            this.cboSite.Properties.ValueMember = "SiteID";
            this.cboSite.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboSite_ButtonClick);
            // 
            // deviceBindingSource
            // 
            this.deviceBindingSource.AllowNew = false;
            this.deviceBindingSource.DataSource = typeof(Teldalia.Common.Entities.Device);
            // 
            // popupEditCustomGroup
            // 
            resources.ApplyResources(this.popupEditCustomGroup, "popupEditCustomGroup");
            this.popupEditCustomGroup.Name = "popupEditCustomGroup";
            this.popupEditCustomGroup.Properties.Appearance.Options.UseFont = true;
            this.popupEditCustomGroup.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupEditCustomGroup.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupEditCustomGroup.Properties.AppearanceFocused.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject4.Options.UseFont = true;
            this.popupEditCustomGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditCustomGroup.Properties.Buttons"))), resources.GetString("popupEditCustomGroup.Properties.Buttons1"), ((int)(resources.GetObject("popupEditCustomGroup.Properties.Buttons2"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons3"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons4"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupEditCustomGroup.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("popupEditCustomGroup.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditCustomGroup.Properties.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditCustomGroup.Properties.Buttons10"))), resources.GetString("popupEditCustomGroup.Properties.Buttons11"), ((int)(resources.GetObject("popupEditCustomGroup.Properties.Buttons12"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons13"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons14"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupEditCustomGroup.Properties.Buttons16"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("popupEditCustomGroup.Properties.Buttons17"), null, null, ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons18"))))});
            this.popupEditCustomGroup.Properties.PopupControl = this.popupControlCustomGroup;
            this.popupEditCustomGroup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupEditCustomGroup_ButtonClick);
            this.popupEditCustomGroup.EditValueChanged += new System.EventHandler(this.popupEditCustomGroup_EditValueChanged);
            this.popupEditCustomGroup.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupEditCustomGroup_QueryResultValue);
            this.popupEditCustomGroup.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupEditCustomGroup_QueryPopUp);
            // 
            // popupControlCustomGroup
            // 
            this.popupControlCustomGroup.Controls.Add(this.pageTreeView);
            resources.ApplyResources(this.popupControlCustomGroup, "popupControlCustomGroup");
            this.popupControlCustomGroup.Name = "popupControlCustomGroup";
            // 
            // pageTreeView
            // 
            this.pageTreeView.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageTreeView, "pageTreeView");
            this.pageTreeView.MinimumSize = new System.Drawing.Size(262, 38);
            this.pageTreeView.Name = "pageTreeView";
            this.pageTreeView.UseDefaultSettings = false;
            // 
            // lblCustomGroup
            // 
            resources.ApplyResources(this.lblCustomGroup, "lblCustomGroup");
            this.lblCustomGroup.Name = "lblCustomGroup";
            // 
            // lblSite
            // 
            resources.ApplyResources(this.lblSite, "lblSite");
            this.lblSite.Name = "lblSite";
            // 
            // descTableLayoutPanel
            // 
            resources.ApplyResources(this.descTableLayoutPanel, "descTableLayoutPanel");
            this.descTableLayoutPanel.Controls.Add(this.labelControl11, 0, 0);
            this.descTableLayoutPanel.Controls.Add(this.memoDesc, 1, 0);
            this.descTableLayoutPanel.Name = "descTableLayoutPanel";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // memoDesc
            // 
            resources.ApplyResources(this.memoDesc, "memoDesc");
            this.memoDesc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.memoDesc.MaximumSize = new System.Drawing.Size(0, 150);
            this.memoDesc.Name = "memoDesc";
            this.memoDesc.Properties.Appearance.Options.UseFont = true;
            this.memoDesc.Properties.MaxLength = 80;
            this.descTableLayoutPanel.SetRowSpan(this.memoDesc, 2);
            // 
            // addressTableLayout
            // 
            resources.ApplyResources(this.addressTableLayout, "addressTableLayout");
            this.addressTableLayout.Controls.Add(this.labelControl3, 0, 4);
            this.addressTableLayout.Controls.Add(this.chkEnablePTZ, 1, 5);
            this.addressTableLayout.Controls.Add(this.labelControl9, 0, 3);
            this.addressTableLayout.Controls.Add(this.txtConfigURL, 1, 4);
            this.addressTableLayout.Controls.Add(this.txtLoginName, 1, 3);
            this.addressTableLayout.Controls.Add(this.butChangeDevicePassword, 1, 2);
            this.addressTableLayout.Controls.Add(this.labelControl10, 2, 3);
            this.addressTableLayout.Controls.Add(this.txtPassword, 3, 3);
            this.addressTableLayout.Controls.Add(this.lblNetworkAddress, 0, 0);
            this.addressTableLayout.Controls.Add(this.txtNetworkAddress, 1, 0);
            this.addressTableLayout.Controls.Add(this.chkEnableAreaZoom, 2, 5);
            this.addressTableLayout.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.addressTableLayout.Name = "addressTableLayout";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // chkEnablePTZ
            // 
            resources.ApplyResources(this.chkEnablePTZ, "chkEnablePTZ");
            this.chkEnablePTZ.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "PTZEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEnablePTZ.Name = "chkEnablePTZ";
            this.chkEnablePTZ.Properties.Appearance.Options.UseFont = true;
            this.chkEnablePTZ.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEnablePTZ.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEnablePTZ.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEnablePTZ.Properties.Caption = resources.GetString("chkEnablePTZ.Properties.Caption");
            // 
            // cameraBindingSource
            // 
            this.cameraBindingSource.AllowNew = false;
            this.cameraBindingSource.DataSource = typeof(Teldalia.Common.Entities.Camera);
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // txtConfigURL
            // 
            resources.ApplyResources(this.txtConfigURL, "txtConfigURL");
            this.addressTableLayout.SetColumnSpan(this.txtConfigURL, 3);
            this.txtConfigURL.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "ConfigURL", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtConfigURL.Name = "txtConfigURL";
            this.txtConfigURL.Properties.Appearance.Options.UseFont = true;
            this.txtConfigURL.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtConfigURL.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtConfigURL.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject5.Options.UseFont = true;
            this.txtConfigURL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtConfigURL.Properties.Buttons"))), resources.GetString("txtConfigURL.Properties.Buttons1"), ((int)(resources.GetObject("txtConfigURL.Properties.Buttons2"))), ((bool)(resources.GetObject("txtConfigURL.Properties.Buttons3"))), ((bool)(resources.GetObject("txtConfigURL.Properties.Buttons4"))), ((bool)(resources.GetObject("txtConfigURL.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtConfigURL.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)), serializableAppearanceObject5, resources.GetString("txtConfigURL.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("txtConfigURL.Properties.Buttons8"))))});
            this.txtConfigURL.Properties.MaxLength = 80;
            this.txtConfigURL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtConfigURL_ButtonClick);
            // 
            // txtLoginName
            // 
            resources.ApplyResources(this.txtLoginName, "txtLoginName");
            this.txtLoginName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "LoginName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Properties.Appearance.Options.UseFont = true;
            this.txtLoginName.Properties.MaxLength = 20;
            // 
            // butChangeDevicePassword
            // 
            resources.ApplyResources(this.butChangeDevicePassword, "butChangeDevicePassword");
            this.butChangeDevicePassword.Name = "butChangeDevicePassword";
            this.butChangeDevicePassword.Click += new System.EventHandler(this.butChangeDevicePassword_Click);
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.DoubleClick += new System.EventHandler(this.labelControl10_DoubleClick);
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.MaxLength = 64;
            this.txtPassword.Properties.PasswordChar = '*';
            // 
            // lblNetworkAddress
            // 
            resources.ApplyResources(this.lblNetworkAddress, "lblNetworkAddress");
            this.lblNetworkAddress.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNetworkAddress.Appearance.Font")));
            this.lblNetworkAddress.Name = "lblNetworkAddress";
            // 
            // txtNetworkAddress
            // 
            resources.ApplyResources(this.txtNetworkAddress, "txtNetworkAddress");
            this.addressTableLayout.SetColumnSpan(this.txtNetworkAddress, 2);
            this.txtNetworkAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "GenericAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtNetworkAddress.Name = "txtNetworkAddress";
            this.txtNetworkAddress.Properties.Appearance.Options.UseFont = true;
            this.txtNetworkAddress.TextChanged += new System.EventHandler(this.txtNetworkAddress_TextChanged);
            this.txtNetworkAddress.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.txtNetworkAddress_CustomDisplayText);
            // 
            // chkEnableAreaZoom
            // 
            resources.ApplyResources(this.chkEnableAreaZoom, "chkEnableAreaZoom");
            this.addressTableLayout.SetColumnSpan(this.chkEnableAreaZoom, 2);
            this.chkEnableAreaZoom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "IsHardwareAreaZoom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEnableAreaZoom.Name = "chkEnableAreaZoom";
            this.chkEnableAreaZoom.Properties.Appearance.Options.UseFont = true;
            this.chkEnableAreaZoom.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEnableAreaZoom.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEnableAreaZoom.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEnableAreaZoom.Properties.Caption = resources.GetString("chkEnableAreaZoom.Properties.Caption");
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.addressTableLayout.SetColumnSpan(this.flowLayoutPanel1, 4);
            this.flowLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel5);
            this.flowLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel6);
            this.flowLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel7);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // teldaliaTableLayoutPanel2
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.lblPort, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.spinPort, 1, 0);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPort.Appearance.Font")));
            this.lblPort.Name = "lblPort";
            // 
            // spinPort
            // 
            resources.ApplyResources(this.spinPort, "spinPort");
            this.spinPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinPort.Name = "spinPort";
            this.spinPort.Properties.Appearance.Options.UseFont = true;
            this.spinPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPort.Properties.IsFloatValue = false;
            this.spinPort.Properties.Mask.EditMask = resources.GetString("spinPort.Properties.Mask.EditMask");
            this.spinPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // teldaliaTableLayoutPanel3
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel3, "teldaliaTableLayoutPanel3");
            this.teldaliaTableLayoutPanel3.Controls.Add(this.lblSearchPort, 0, 0);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.spinSearchPort, 1, 0);
            this.teldaliaTableLayoutPanel3.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsSupportSearchPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.teldaliaTableLayoutPanel3.Name = "teldaliaTableLayoutPanel3";
            // 
            // lblSearchPort
            // 
            resources.ApplyResources(this.lblSearchPort, "lblSearchPort");
            this.lblSearchPort.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSearchPort.Appearance.Font")));
            this.lblSearchPort.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsSupportSearchPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblSearchPort.Name = "lblSearchPort";
            // 
            // spinSearchPort
            // 
            resources.ApplyResources(this.spinSearchPort, "spinSearchPort");
            this.spinSearchPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "SearchPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinSearchPort.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsSupportSearchPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinSearchPort.Name = "spinSearchPort";
            this.spinSearchPort.Properties.Appearance.Options.UseFont = true;
            this.spinSearchPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinSearchPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinSearchPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinSearchPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSearchPort.Properties.IsFloatValue = false;
            this.spinSearchPort.Properties.Mask.EditMask = resources.GetString("spinSearchPort.Properties.Mask.EditMask");
            this.spinSearchPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinSearchPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // teldaliaTableLayoutPanel4
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel4, "teldaliaTableLayoutPanel4");
            this.teldaliaTableLayoutPanel4.Controls.Add(this.labelControl2, 0, 0);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.spinSetupPort, 1, 0);
            this.teldaliaTableLayoutPanel4.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsSupportSetupPort", true));
            this.teldaliaTableLayoutPanel4.Name = "teldaliaTableLayoutPanel4";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // spinSetupPort
            // 
            resources.ApplyResources(this.spinSetupPort, "spinSetupPort");
            this.spinSetupPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "SetupPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinSetupPort.Name = "spinSetupPort";
            this.spinSetupPort.Properties.Appearance.Options.UseFont = true;
            this.spinSetupPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinSetupPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinSetupPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinSetupPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSetupPort.Properties.IsFloatValue = false;
            this.spinSetupPort.Properties.Mask.EditMask = resources.GetString("spinSetupPort.Properties.Mask.EditMask");
            this.spinSetupPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinSetupPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // teldaliaTableLayoutPanel5
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel5, "teldaliaTableLayoutPanel5");
            this.teldaliaTableLayoutPanel5.Controls.Add(this.labelControl1, 0, 0);
            this.teldaliaTableLayoutPanel5.Controls.Add(this.spinClipBackupPort, 1, 0);
            this.teldaliaTableLayoutPanel5.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsSupportClipBackup", true));
            this.teldaliaTableLayoutPanel5.Name = "teldaliaTableLayoutPanel5";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spinClipBackupPort
            // 
            resources.ApplyResources(this.spinClipBackupPort, "spinClipBackupPort");
            this.spinClipBackupPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "ClipBackupPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinClipBackupPort.Name = "spinClipBackupPort";
            this.spinClipBackupPort.Properties.Appearance.Options.UseFont = true;
            this.spinClipBackupPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinClipBackupPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinClipBackupPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinClipBackupPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinClipBackupPort.Properties.IsFloatValue = false;
            this.spinClipBackupPort.Properties.Mask.EditMask = resources.GetString("spinClipBackupPort.Properties.Mask.EditMask");
            this.spinClipBackupPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinClipBackupPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // teldaliaTableLayoutPanel6
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel6, "teldaliaTableLayoutPanel6");
            this.teldaliaTableLayoutPanel6.Controls.Add(this.spinHealthCheckPort, 1, 0);
            this.teldaliaTableLayoutPanel6.Controls.Add(this.labelControl6, 0, 0);
            this.teldaliaTableLayoutPanel6.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsSupportHealthCheck", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.teldaliaTableLayoutPanel6.Name = "teldaliaTableLayoutPanel6";
            // 
            // spinHealthCheckPort
            // 
            resources.ApplyResources(this.spinHealthCheckPort, "spinHealthCheckPort");
            this.spinHealthCheckPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "HealthCheckPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinHealthCheckPort.Name = "spinHealthCheckPort";
            this.spinHealthCheckPort.Properties.Appearance.Options.UseFont = true;
            this.spinHealthCheckPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinHealthCheckPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinHealthCheckPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinHealthCheckPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinHealthCheckPort.Properties.IsFloatValue = false;
            this.spinHealthCheckPort.Properties.Mask.EditMask = resources.GetString("spinHealthCheckPort.Properties.Mask.EditMask");
            this.spinHealthCheckPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinHealthCheckPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // teldaliaTableLayoutPanel7
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel7, "teldaliaTableLayoutPanel7");
            this.teldaliaTableLayoutPanel7.Controls.Add(this.lblWebPort, 0, 0);
            this.teldaliaTableLayoutPanel7.Controls.Add(this.spinWebPort, 1, 0);
            this.teldaliaTableLayoutPanel7.Name = "teldaliaTableLayoutPanel7";
            // 
            // lblWebPort
            // 
            resources.ApplyResources(this.lblWebPort, "lblWebPort");
            this.lblWebPort.Name = "lblWebPort";
            // 
            // spinWebPort
            // 
            resources.ApplyResources(this.spinWebPort, "spinWebPort");
            this.spinWebPort.Name = "spinWebPort";
            this.spinWebPort.Properties.Appearance.Options.UseFont = true;
            this.spinWebPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinWebPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinWebPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinWebPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinWebPort.Properties.IsFloatValue = false;
            this.spinWebPort.Properties.Mask.EditMask = resources.GetString("spinWebPort.Properties.Mask.EditMask");
            this.spinWebPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinWebPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // basicTableLayout
            // 
            resources.ApplyResources(this.basicTableLayout, "basicTableLayout");
            this.basicTableLayout.Controls.Add(this.lblMobile, 0, 9);
            this.basicTableLayout.Controls.Add(this.cboStorageServer, 1, 0);
            this.basicTableLayout.Controls.Add(this.lblStorageServer, 0, 0);
            this.basicTableLayout.Controls.Add(this.txtCameraCode, 1, 7);
            this.basicTableLayout.Controls.Add(this.lblCameraCode, 0, 7);
            this.basicTableLayout.Controls.Add(this.lblDeviceCode, 0, 6);
            this.basicTableLayout.Controls.Add(this.txtDeviceName, 1, 5);
            this.basicTableLayout.Controls.Add(this.lblName, 0, 5);
            this.basicTableLayout.Controls.Add(this.labelControl5, 0, 4);
            this.basicTableLayout.Controls.Add(this.lblManufacturer, 0, 3);
            this.basicTableLayout.Controls.Add(this.lblInteropServer, 0, 1);
            this.basicTableLayout.Controls.Add(this.cboInteropServer, 1, 1);
            this.basicTableLayout.Controls.Add(this.butIPFinder, 1, 2);
            this.basicTableLayout.Controls.Add(this.txtDeviceCode, 1, 6);
            this.basicTableLayout.Controls.Add(this.lblDateTimeInstalled, 0, 8);
            this.basicTableLayout.Controls.Add(this.dtInstalled, 1, 8);
            this.basicTableLayout.Controls.Add(this.mruManufacturer, 1, 3);
            this.basicTableLayout.Controls.Add(this.mruDeviceModel, 1, 4);
            this.basicTableLayout.Controls.Add(this.mruMobile, 1, 9);
            this.basicTableLayout.Name = "basicTableLayout";
            // 
            // lblMobile
            // 
            resources.ApplyResources(this.lblMobile, "lblMobile");
            this.lblMobile.Name = "lblMobile";
            // 
            // cboStorageServer
            // 
            resources.ApplyResources(this.cboStorageServer, "cboStorageServer");
            this.cboStorageServer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "StorageServerID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboStorageServer.Name = "cboStorageServer";
            this.cboStorageServer.Properties.Appearance.Options.UseFont = true;
            this.cboStorageServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboStorageServer.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboStorageServer.Properties.Buttons1"))))});
            this.cboStorageServer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboStorageServer.Properties.Columns"), resources.GetString("cboStorageServer.Properties.Columns1"))});
            this.cboStorageServer.Properties.DisplayMember = "DisplayText";
            this.cboStorageServer.Properties.NullText = resources.GetString("cboStorageServer.Properties.NullText");
            this.cboStorageServer.Properties.ShowHeader = false;
            this.cboStorageServer.Properties.ValueMember = "StorageServerID";
            this.cboStorageServer.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboStorageServer_Properties_ButtonClick);
            this.cboStorageServer.EditValueChanged += new System.EventHandler(this.cboStorageServer_EditValueChanged);
            // 
            // lblStorageServer
            // 
            resources.ApplyResources(this.lblStorageServer, "lblStorageServer");
            this.lblStorageServer.Name = "lblStorageServer";
            // 
            // txtCameraCode
            // 
            resources.ApplyResources(this.txtCameraCode, "txtCameraCode");
            this.txtCameraCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "CameraCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCameraCode.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsCamera", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCameraCode.Name = "txtCameraCode";
            this.txtCameraCode.Properties.Appearance.Options.UseFont = true;
            this.txtCameraCode.Properties.MaxLength = 40;
            // 
            // lblCameraCode
            // 
            resources.ApplyResources(this.lblCameraCode, "lblCameraCode");
            this.lblCameraCode.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsCamera", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblCameraCode.Name = "lblCameraCode";
            // 
            // lblDeviceCode
            // 
            resources.ApplyResources(this.lblDeviceCode, "lblDeviceCode");
            this.lblDeviceCode.Name = "lblDeviceCode";
            // 
            // txtDeviceName
            // 
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "DeviceName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Properties.Appearance.Options.UseFont = true;
            this.txtDeviceName.Properties.MaxLength = 40;
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblName.Appearance.Font")));
            this.lblName.Name = "lblName";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Name = "labelControl5";
            // 
            // lblManufacturer
            // 
            resources.ApplyResources(this.lblManufacturer, "lblManufacturer");
            this.lblManufacturer.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblManufacturer.Appearance.Font")));
            this.lblManufacturer.Name = "lblManufacturer";
            // 
            // lblInteropServer
            // 
            resources.ApplyResources(this.lblInteropServer, "lblInteropServer");
            this.lblInteropServer.Name = "lblInteropServer";
            // 
            // cboInteropServer
            // 
            resources.ApplyResources(this.cboInteropServer, "cboInteropServer");
            this.cboInteropServer.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "InteropServerID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboInteropServer.Name = "cboInteropServer";
            this.cboInteropServer.Properties.Appearance.Options.UseFont = true;
            this.cboInteropServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboInteropServer.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboInteropServer.Properties.Buttons1"))))});
            this.cboInteropServer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboInteropServer.Properties.Columns"), resources.GetString("cboInteropServer.Properties.Columns1"))});
            this.cboInteropServer.Properties.DisplayMember = "DisplayText";
            this.cboInteropServer.Properties.NullText = resources.GetString("cboInteropServer.Properties.NullText");
            this.cboInteropServer.Properties.ShowHeader = false;
            this.cboInteropServer.Properties.ValueMember = "ServerID";
            this.cboInteropServer.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboInteropServer_Properties_ButtonClick);
            this.cboInteropServer.EditValueChanged += new System.EventHandler(this.cboStorageServer_EditValueChanged);
            // 
            // butIPFinder
            // 
            this.butIPFinder.Appearance.Options.UseFont = true;
            this.butIPFinder.ImageIndex = 0;
            this.butIPFinder.ImageList = this.imageCollection1;
            resources.ApplyResources(this.butIPFinder, "butIPFinder");
            this.butIPFinder.Name = "butIPFinder";
            this.butIPFinder.Click += new System.EventHandler(this.butIPFinder_Click);
            // 
            // txtDeviceCode
            // 
            resources.ApplyResources(this.txtDeviceCode, "txtDeviceCode");
            this.txtDeviceCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "DeviceCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDeviceCode.Name = "txtDeviceCode";
            serializableAppearanceObject6.Options.UseFont = true;
            this.txtDeviceCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtDeviceCode.Properties.Buttons"))), resources.GetString("txtDeviceCode.Properties.Buttons1"), ((int)(resources.GetObject("txtDeviceCode.Properties.Buttons2"))), ((bool)(resources.GetObject("txtDeviceCode.Properties.Buttons3"))), ((bool)(resources.GetObject("txtDeviceCode.Properties.Buttons4"))), ((bool)(resources.GetObject("txtDeviceCode.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtDeviceCode.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, resources.GetString("txtDeviceCode.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("txtDeviceCode.Properties.Buttons8"))))});
            this.txtDeviceCode.Properties.MaxLength = 40;
            this.txtDeviceCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDeviceCode_ButtonClick);
            // 
            // lblDateTimeInstalled
            // 
            resources.ApplyResources(this.lblDateTimeInstalled, "lblDateTimeInstalled");
            this.lblDateTimeInstalled.Name = "lblDateTimeInstalled";
            // 
            // dtInstalled
            // 
            this.dtInstalled.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "DateTimeInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtInstalled.EditValue = null;
            resources.ApplyResources(this.dtInstalled, "dtInstalled");
            this.dtInstalled.Name = "dtInstalled";
            this.dtInstalled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtInstalled.Properties.Buttons"))))});
            this.dtInstalled.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // mruManufacturer
            // 
            resources.ApplyResources(this.mruManufacturer, "mruManufacturer");
            this.mruManufacturer.Name = "mruManufacturer";
            this.mruManufacturer.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.mruManufacturer.Properties.AllowRemoveMRUItems = false;
            this.mruManufacturer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mruManufacturer.Properties.Buttons"))))});
            this.mruManufacturer.Properties.PopupSizeable = true;
            this.mruManufacturer.AddingMRUItem += new DevExpress.XtraEditors.Controls.AddingMRUItemEventHandler(this.mruManufacturer_AddingMRUItem);
            this.mruManufacturer.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.mruManufacturer_CloseUp);
            this.mruManufacturer.Validated += new System.EventHandler(this.mruManufacturer_Validated);
            // 
            // mruDeviceModel
            // 
            resources.ApplyResources(this.mruDeviceModel, "mruDeviceModel");
            this.mruDeviceModel.Name = "mruDeviceModel";
            this.mruDeviceModel.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.mruDeviceModel.Properties.AllowRemoveMRUItems = false;
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            serializableAppearanceObject3.Options.UseFont = true;
            this.mruDeviceModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mruDeviceModel.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mruDeviceModel.Properties.Buttons1"))), resources.GetString("mruDeviceModel.Properties.Buttons2"), ((int)(resources.GetObject("mruDeviceModel.Properties.Buttons3"))), ((bool)(resources.GetObject("mruDeviceModel.Properties.Buttons4"))), ((bool)(resources.GetObject("mruDeviceModel.Properties.Buttons5"))), ((bool)(resources.GetObject("mruDeviceModel.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("mruDeviceModel.Properties.Buttons7"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)), serializableAppearanceObject3, resources.GetString("mruDeviceModel.Properties.Buttons8"), null, null, ((bool)(resources.GetObject("mruDeviceModel.Properties.Buttons9"))))});
            this.mruDeviceModel.Properties.PopupSizeable = true;
            this.mruDeviceModel.AddingMRUItem += new DevExpress.XtraEditors.Controls.AddingMRUItemEventHandler(this.mruDeviceModel_AddingMRUItem);
            this.mruDeviceModel.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mruDeviceModel_ButtonClick);
            this.mruDeviceModel.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.mruDeviceModel_CloseUp);
            this.mruDeviceModel.Validated += new System.EventHandler(this.mruDeviceModel_Validated);
            // 
            // mruMobile
            // 
            resources.ApplyResources(this.mruMobile, "mruMobile");
            this.mruMobile.Name = "mruMobile";
            this.mruMobile.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.mruMobile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mruMobile.Properties.Buttons"))))});
            this.mruMobile.Properties.HotTrackItems = false;
            this.mruMobile.Properties.PopupSizeable = true;
            this.mruMobile.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.mruMobile_CloseUp);
            this.mruMobile.Validated += new System.EventHandler(this.mruMobile_Validated);
            // 
            // lineControl1
            // 
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            this.lineControl1.FitLineToArea = true;
            this.lineControl1.LineColor = System.Drawing.Color.Gray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Horizontal;
            this.lineControl1.LineWidth = 1;
            this.lineControl1.Name = "lineControl1";
            // 
            // chkEnableDevice
            // 
            this.chkEnableDevice.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkEnableDevice, "chkEnableDevice");
            this.chkEnableDevice.Name = "chkEnableDevice";
            this.chkEnableDevice.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableDevice.Properties.Appearance.Font")));
            this.chkEnableDevice.Properties.Appearance.Options.UseFont = true;
            this.chkEnableDevice.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableDevice.Properties.AppearanceDisabled.Font")));
            this.chkEnableDevice.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEnableDevice.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableDevice.Properties.AppearanceFocused.Font")));
            this.chkEnableDevice.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEnableDevice.Properties.AppearanceReadOnly.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableDevice.Properties.AppearanceReadOnly.Font")));
            this.chkEnableDevice.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEnableDevice.Properties.Caption = resources.GetString("chkEnableDevice.Properties.Caption");
            // 
            // pageButtons
            // 
            this.pageButtons.Appearance.Options.UseFont = true;
            this.pageButtons.AutoSizeToText = false;
            this.pageButtons.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons, "pageButtons");
            this.pageButtons.Name = "pageButtons";
            this.pageButtons.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons.ShowHorzBar = true;
            this.pageButtons.UseKeyStroke = true;
            // 
            // PageDeviceConnection
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.MinimumSize = new System.Drawing.Size(753, 716);
            this.Name = "PageDeviceConnection";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageDeviceConnection_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.groupTableLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditCustomGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlCustomGroup)).EndInit();
            this.popupControlCustomGroup.ResumeLayout(false);
            this.descTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).EndInit();
            this.addressTableLayout.ResumeLayout(false);
            this.addressTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnablePTZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConfigURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableAreaZoom.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinPort.Properties)).EndInit();
            this.teldaliaTableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinSearchPort.Properties)).EndInit();
            this.teldaliaTableLayoutPanel4.ResumeLayout(false);
            this.teldaliaTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSetupPort.Properties)).EndInit();
            this.teldaliaTableLayoutPanel5.ResumeLayout(false);
            this.teldaliaTableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinClipBackupPort.Properties)).EndInit();
            this.teldaliaTableLayoutPanel6.ResumeLayout(false);
            this.teldaliaTableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinHealthCheckPort.Properties)).EndInit();
            this.teldaliaTableLayoutPanel7.ResumeLayout(false);
            this.teldaliaTableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinWebPort.Properties)).EndInit();
            this.basicTableLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboStorageServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboInteropServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInstalled.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtInstalled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruManufacturer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruDeviceModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mruMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableDevice.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblCustomGroup;
        private DevExpress.XtraEditors.TextEdit txtDeviceName;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.TextEdit txtLoginName;
        private DevExpress.XtraEditors.LabelControl lblManufacturer;
        private DevExpress.XtraEditors.LookUpEdit cboSite;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.BindingSource deviceBindingSource;
        private DevExpress.XtraEditors.PopupContainerControl popupControlCustomGroup;
        private DevExpress.XtraEditors.PopupContainerEdit popupEditCustomGroup;
        private DevExpress.XtraEditors.LabelControl lblSite;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblNetworkAddress;
        private DevExpress.XtraEditors.LabelControl lblPort;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ButtonEdit txtConfigURL;
        private DevExpress.XtraEditors.SpinEdit spinPort;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons;
        private DevExpress.XtraEditors.LookUpEdit cboStorageServer;
        private PageTreeView pageTreeView;
        private DevExpress.XtraEditors.CheckEdit chkEnablePTZ;
        private System.Windows.Forms.BindingSource cameraBindingSource;
        private DevExpress.XtraEditors.SimpleButton butIPFinder;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private ConfigPagePanel panContainer;
        private DevExpress.XtraEditors.CheckEdit chkEnableDevice;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        private DevExpress.XtraEditors.TextEdit txtNetworkAddress;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel groupTableLayout;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel basicTableLayout;
        private DevExpress.XtraEditors.LabelControl lblDeviceCode;
        private DevExpress.XtraEditors.LabelControl lblStorageServer;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel addressTableLayout;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel descTableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl lblCameraCode;
        private DevExpress.XtraEditors.TextEdit txtCameraCode;
        private DevExpress.XtraEditors.LabelControl lblInteropServer;
        private DevExpress.XtraEditors.LookUpEdit cboInteropServer;
        private DevExpress.XtraEditors.LabelControl lblSearchPort;
        private DevExpress.XtraEditors.SpinEdit spinSearchPort;
        private DevExpress.XtraEditors.ButtonEdit txtDeviceCode;
        private DevExpress.XtraEditors.SimpleButton butChangeDevicePassword;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.MemoEdit memoDesc;
        private DevExpress.XtraEditors.LabelControl lblDateTimeInstalled;
        private DevExpress.XtraEditors.DateEdit dtInstalled;
        private DevExpress.XtraEditors.MRUEdit mruManufacturer;
        private DevExpress.XtraEditors.MRUEdit mruDeviceModel;
        private DevExpress.XtraEditors.LabelControl lblMobile;
        private DevExpress.XtraEditors.MRUEdit mruMobile;
        private DevExpress.XtraEditors.CheckEdit chkEnableAreaZoom;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel3;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinClipBackupPort;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinHealthCheckPort;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinSetupPort;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl lblWebPort;
        private DevExpress.XtraEditors.SpinEdit spinWebPort;
    }
}
