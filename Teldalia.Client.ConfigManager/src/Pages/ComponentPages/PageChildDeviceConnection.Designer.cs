namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageChildDeviceConnection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageChildDeviceConnection));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.memoDesc = new DevExpress.XtraEditors.MemoEdit();
            this.deviceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtDeviceName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtParentDevice = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cboChannel = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.cboSite = new DevExpress.XtraEditors.LookUpEdit();
            this.lblSite = new DevExpress.XtraEditors.LabelControl();
            this.lblCustomGroup = new DevExpress.XtraEditors.LabelControl();
            this.popupEditCustomGroup = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupControlCustomGroup = new DevExpress.XtraEditors.PopupContainerControl();
            this.pageTreeView = new PageTreeView();
            this.lblDeviceCode = new DevExpress.XtraEditors.LabelControl();
            this.lblCameraCode = new DevExpress.XtraEditors.LabelControl();
            this.txtCameraCode = new DevExpress.XtraEditors.TextEdit();
            this.cameraBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.txtDeviceCode = new DevExpress.XtraEditors.ButtonEdit();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.comboPTZProtocal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.trkBarSensorIgnoreTime = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.sensorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkEnableAreaZoom = new DevExpress.XtraEditors.CheckEdit();
            this.chkEnablePTZ = new DevExpress.XtraEditors.CheckEdit();
            this.panContainer = new ConfigPagePanel();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.chkEnableDevice = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParentDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboChannel.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditCustomGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlCustomGroup)).BeginInit();
            this.popupControlCustomGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCode.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPTZProtocal.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensorBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableAreaZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnablePTZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableDevice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoDesc
            // 
            this.memoDesc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.memoDesc, "memoDesc");
            this.memoDesc.Name = "memoDesc";
            this.memoDesc.Properties.Appearance.Options.UseFont = true;
            this.memoDesc.Properties.AppearanceDisabled.Options.UseFont = true;
            this.memoDesc.Properties.AppearanceFocused.Options.UseFont = true;
            this.memoDesc.Properties.AppearanceReadOnly.Options.UseFont = true;
            // 
            // deviceBindingSource
            // 
            this.deviceBindingSource.DataSource = typeof(Teldalia.Common.Entities.Device);
            // 
            // txtDeviceName
            // 
            resources.ApplyResources(this.txtDeviceName, "txtDeviceName");
            this.txtDeviceName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "DeviceName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDeviceName.Name = "txtDeviceName";
            this.txtDeviceName.Properties.Appearance.Options.UseFont = true;
            this.txtDeviceName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtDeviceName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtDeviceName.Properties.AppearanceReadOnly.Options.UseFont = true;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Name = "labelControl2";
            // 
            // txtParentDevice
            // 
            resources.ApplyResources(this.txtParentDevice, "txtParentDevice");
            this.txtParentDevice.Name = "txtParentDevice";
            this.txtParentDevice.Properties.Appearance.Options.UseFont = true;
            this.txtParentDevice.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtParentDevice.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtParentDevice.Properties.AppearanceReadOnly.Options.UseFont = true;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            this.labelControl3.Name = "labelControl3";
            // 
            // cboChannel
            // 
            resources.ApplyResources(this.cboChannel, "cboChannel");
            this.cboChannel.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "ChannelNo", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cboChannel.Name = "cboChannel";
            this.cboChannel.Properties.Appearance.Options.UseFont = true;
            this.cboChannel.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboChannel.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboChannel.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboChannel.Properties.AppearanceFocused.Options.UseFont = true;
            this.cboChannel.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.cboChannel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboChannel.Properties.Buttons"))))});
            this.cboChannel.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboChannel.Properties.Columns"), resources.GetString("cboChannel.Properties.Columns1"))});
            this.cboChannel.Properties.DisplayMember = "DisplayText";
            this.cboChannel.Properties.NullText = resources.GetString("cboChannel.Properties.NullText");
            this.cboChannel.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.cboChannel.Properties.ShowHeader = false;
            this.cboChannel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cboChannel.Properties.ValueMember = "Tag";
            this.cboChannel.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.cboChannel_ProcessNewValue);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.cboSite, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSite, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomGroup, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.popupEditCustomGroup, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtParentDevice, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboChannel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceName, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblDeviceCode, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblCameraCode, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtCameraCode, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtDeviceCode, 1, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // cboSite
            // 
            resources.ApplyResources(this.cboSite, "cboSite");
            this.cboSite.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "SiteID", true));
            this.cboSite.Name = "cboSite";
            this.cboSite.Properties.Appearance.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cboSite.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.cboSite.Properties.AppearanceFocused.Options.UseFont = true;
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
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
            // lblSite
            // 
            resources.ApplyResources(this.lblSite, "lblSite");
            this.lblSite.Name = "lblSite";
            // 
            // lblCustomGroup
            // 
            resources.ApplyResources(this.lblCustomGroup, "lblCustomGroup");
            this.lblCustomGroup.Name = "lblCustomGroup";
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
            resources.ApplyResources(serializableAppearanceObject3, "serializableAppearanceObject3");
            serializableAppearanceObject3.Options.UseFont = true;
            this.popupEditCustomGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditCustomGroup.Properties.Buttons"))), resources.GetString("popupEditCustomGroup.Properties.Buttons1"), ((int)(resources.GetObject("popupEditCustomGroup.Properties.Buttons2"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons3"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons4"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupEditCustomGroup.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("popupEditCustomGroup.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditCustomGroup.Properties.Buttons9")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditCustomGroup.Properties.Buttons10"))), resources.GetString("popupEditCustomGroup.Properties.Buttons11"), ((int)(resources.GetObject("popupEditCustomGroup.Properties.Buttons12"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons13"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons14"))), ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons15"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupEditCustomGroup.Properties.Buttons16"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("popupEditCustomGroup.Properties.Buttons17"), null, null, ((bool)(resources.GetObject("popupEditCustomGroup.Properties.Buttons18"))))});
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
            this.pageTreeView.MinimumSize = new System.Drawing.Size(200, 26);
            this.pageTreeView.Name = "pageTreeView";
            this.pageTreeView.UseDefaultSettings = false;
            // 
            // lblDeviceCode
            // 
            resources.ApplyResources(this.lblDeviceCode, "lblDeviceCode");
            this.lblDeviceCode.Name = "lblDeviceCode";
            // 
            // lblCameraCode
            // 
            resources.ApplyResources(this.lblCameraCode, "lblCameraCode");
            this.lblCameraCode.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsCamera", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lblCameraCode.Name = "lblCameraCode";
            // 
            // txtCameraCode
            // 
            resources.ApplyResources(this.txtCameraCode, "txtCameraCode");
            this.txtCameraCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "CameraCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCameraCode.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsCamera", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCameraCode.Name = "txtCameraCode";
            this.txtCameraCode.Properties.Appearance.Options.UseFont = true;
            this.txtCameraCode.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtCameraCode.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtCameraCode.Properties.AppearanceReadOnly.Options.UseFont = true;
            // 
            // cameraBindingSource
            // 
            this.cameraBindingSource.DataSource = typeof(Teldalia.Common.Entities.Camera);
            // 
            // txtDeviceCode
            // 
            resources.ApplyResources(this.txtDeviceCode, "txtDeviceCode");
            this.txtDeviceCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.deviceBindingSource, "DeviceCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDeviceCode.Name = "txtDeviceCode";
            resources.ApplyResources(serializableAppearanceObject4, "serializableAppearanceObject4");
            serializableAppearanceObject4.Options.UseFont = true;
            this.txtDeviceCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtDeviceCode.Properties.Buttons"))), resources.GetString("txtDeviceCode.Properties.Buttons1"), ((int)(resources.GetObject("txtDeviceCode.Properties.Buttons2"))), ((bool)(resources.GetObject("txtDeviceCode.Properties.Buttons3"))), ((bool)(resources.GetObject("txtDeviceCode.Properties.Buttons4"))), ((bool)(resources.GetObject("txtDeviceCode.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtDeviceCode.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("txtDeviceCode.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("txtDeviceCode.Properties.Buttons8"))))});
            this.txtDeviceCode.Properties.MaxLength = 40;
            this.txtDeviceCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtDeviceCode_ButtonClick);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.comboPTZProtocal, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.memoDesc, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl6, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // comboPTZProtocal
            // 
            resources.ApplyResources(this.comboPTZProtocal, "comboPTZProtocal");
            this.comboPTZProtocal.Name = "comboPTZProtocal";
            this.comboPTZProtocal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboPTZProtocal.Properties.Buttons"))))});
            this.comboPTZProtocal.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboPTZProtocal.SelectedIndexChanged += new System.EventHandler(this.comboPTZProtocal_SelectedIndexChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.trkBarSensorIgnoreTime, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panelControl1, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // trkBarSensorIgnoreTime
            // 
            this.trkBarSensorIgnoreTime.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.trkBarSensorIgnoreTime, "trkBarSensorIgnoreTime");
            this.trkBarSensorIgnoreTime.CurrentValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.trkBarSensorIgnoreTime.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.sensorBindingSource, "SensorIgnoreSeconds", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarSensorIgnoreTime.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsSensor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarSensorIgnoreTime.Maximum = 60;
            this.trkBarSensorIgnoreTime.Minimum = 1;
            this.trkBarSensorIgnoreTime.Name = "trkBarSensorIgnoreTime";
            this.trkBarSensorIgnoreTime.VisibleNameLabel = false;
            this.trkBarSensorIgnoreTime.VisibleRangeLabel = true;
            this.trkBarSensorIgnoreTime.VisibleUnitLabel = true;
            // 
            // sensorBindingSource
            // 
            this.sensorBindingSource.DataSource = typeof(Teldalia.Common.Entities.Sensor);
            // 
            // labelControl5
            // 
            this.labelControl5.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.deviceBindingSource, "IsSensor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.chkEnableAreaZoom);
            this.panelControl1.Controls.Add(this.chkEnablePTZ);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // chkEnableAreaZoom
            // 
            this.chkEnableAreaZoom.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "IsHardwareAreaZoom", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkEnableAreaZoom, "chkEnableAreaZoom");
            this.chkEnableAreaZoom.Name = "chkEnableAreaZoom";
            this.chkEnableAreaZoom.Properties.Appearance.Options.UseFont = true;
            this.chkEnableAreaZoom.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEnableAreaZoom.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEnableAreaZoom.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEnableAreaZoom.Properties.Caption = resources.GetString("chkEnableAreaZoom.Properties.Caption");
            // 
            // chkEnablePTZ
            // 
            this.chkEnablePTZ.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraBindingSource, "PTZEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkEnablePTZ, "chkEnablePTZ");
            this.chkEnablePTZ.Name = "chkEnablePTZ";
            this.chkEnablePTZ.Properties.Appearance.Options.UseFont = true;
            this.chkEnablePTZ.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkEnablePTZ.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkEnablePTZ.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkEnablePTZ.Properties.Caption = resources.GetString("chkEnablePTZ.Properties.Caption");
            // 
            // panContainer
            // 
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.lineControl1);
            this.panContainer.Controls.Add(this.chkEnableDevice);
            this.panContainer.Controls.Add(this.tableLayoutPanel3);
            this.panContainer.Controls.Add(this.popupControlCustomGroup);
            this.panContainer.Controls.Add(this.tableLayoutPanel2);
            this.panContainer.Controls.Add(this.tableLayoutPanel1);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.MaximumSize = new System.Drawing.Size(800, 800);
            this.panContainer.Name = "panContainer";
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
            // PageChildDeviceConnection
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.MinimumSize = new System.Drawing.Size(809, 686);
            this.Name = "PageChildDeviceConnection";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageChildCamera_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.memoDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtParentDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboChannel.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditCustomGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlCustomGroup)).EndInit();
            this.popupControlCustomGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cameraBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeviceCode.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPTZProtocal.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensorBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableAreaZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnablePTZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableDevice.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit memoDesc;
        private DevExpress.XtraEditors.TextEdit txtDeviceName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtParentDevice;
        private System.Windows.Forms.BindingSource deviceBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit cboChannel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit chkEnablePTZ;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarSensorIgnoreTime;
        private System.Windows.Forms.BindingSource cameraBindingSource;
        private System.Windows.Forms.BindingSource sensorBindingSource;
        private DevExpress.XtraEditors.LabelControl lblCustomGroup;
        private DevExpress.XtraEditors.LabelControl lblSite;
        private DevExpress.XtraEditors.PopupContainerEdit popupEditCustomGroup;
        private DevExpress.XtraEditors.LookUpEdit cboSite;
        private DevExpress.XtraEditors.PopupContainerControl popupControlCustomGroup;
        private PageTreeView pageTreeView;
        private ConfigPagePanel panContainer;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        private DevExpress.XtraEditors.CheckEdit chkEnableDevice;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboPTZProtocal;
        private DevExpress.XtraEditors.LabelControl lblDeviceCode;
        private DevExpress.XtraEditors.LabelControl lblCameraCode;
        private DevExpress.XtraEditors.TextEdit txtCameraCode;
        private DevExpress.XtraEditors.ButtonEdit txtDeviceCode;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit chkEnableAreaZoom;
    }
}
