namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageDeviceInformations
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDeviceInformations));
            this.groupControlDeviceInfo = new DevExpress.XtraEditors.GroupControl();
            this.treeDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemCheckEditEnable = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditDeviceName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colManufacturer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceModelName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSite = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemLookUpEditSite = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCustomGroup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemLookUpEditCustomGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colNetAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditNetAddress = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemSpinEditPort = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colSearchPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHealthCheckPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditLoginName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colPassword = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditPassword = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConfigURL = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditConfigURL = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colFullPath = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colEdited = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repItemSpinEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repItemLookUpEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repItemCheckEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pageFindFilter1 = new Teldalia.Client.Shared.Pages.PageFindFilter();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.chkHideChildDevices = new DevExpress.XtraEditors.CheckEdit();
            this.btnExportExcel = new DevExpress.XtraEditors.SimpleButton();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDeviceInfo)).BeginInit();
            this.groupControlDeviceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditEnable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDeviceName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditCustomGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditNetAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditLoginName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditConfigURL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkHideChildDevices.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlDeviceInfo
            // 
            this.groupControlDeviceInfo.Appearance.Options.UseFont = true;
            this.groupControlDeviceInfo.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlDeviceInfo.AppearanceCaption.Font")));
            this.groupControlDeviceInfo.AppearanceCaption.Options.UseFont = true;
            this.groupControlDeviceInfo.Controls.Add(this.treeDevices);
            this.groupControlDeviceInfo.Controls.Add(this.pageFindFilter1);
            this.groupControlDeviceInfo.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.groupControlDeviceInfo, "groupControlDeviceInfo");
            this.groupControlDeviceInfo.Name = "groupControlDeviceInfo";
            // 
            // treeDevices
            // 
            this.treeDevices.AllowCopyByDragDrop = false;
            this.treeDevices.CheckboxColumn = null;
            this.treeDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colEnabled,
            this.colDeviceName,
            this.colManufacturer,
            this.colDeviceModelName,
            this.colSite,
            this.colCustomGroup,
            this.colDescription,
            this.colNetAddress,
            this.colPort,
            this.colSearchPort,
            this.colHealthCheckPort,
            this.colLoginName,
            this.colPassword,
            this.colDeviceCode,
            this.colConfigURL,
            this.colFullPath,
            this.colEdited});
            this.treeDevices.ColumnsImageList = this.imageCollection1;
            resources.ApplyResources(this.treeDevices, "treeDevices");
            this.treeDevices.Name = "treeDevices";
            this.treeDevices.OptionsBehavior.ImmediateEditor = false;
            this.treeDevices.OptionsBehavior.ResizeNodes = false;
            this.treeDevices.OptionsMenu.EnableFooterMenu = false;
            this.treeDevices.OptionsSelection.MultiSelect = true;
            this.treeDevices.OptionsView.ShowRoot = false;
            this.treeDevices.PopupHandler = null;
            this.treeDevices.PopupMenu = null;
            this.treeDevices.ReadOnly = true;
            this.treeDevices.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemSpinEditPort,
            this.repItemTextEditDeviceName,
            this.repItemTextEditDescription,
            this.repItemSpinEditDisabled,
            this.repItemTextEditNetAddress,
            this.repItemTextEditLoginName,
            this.repItemTextEditPassword,
            this.repItemTextEditConfigURL,
            this.repItemLookUpEditSite,
            this.repItemLookUpEditDisabled,
            this.repItemLookUpEditCustomGroup,
            this.repItemCheckEditEnable,
            this.repItemCheckEditDisabled});
            this.treeDevices.UseCustomCellDrawing = false;
            this.treeDevices.UseDefaultImage = true;
            this.treeDevices.UsePreFocus = false;
            this.treeDevices.UseToolTipData = true;
            this.treeDevices.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeDevices.LayoutUpdated += new System.EventHandler(this.treeDevices_LayoutUpdated);
            this.treeDevices.ShowTreeListMenu += new DevExpress.XtraTreeList.TreeListMenuEventHandler(this.treeDevices_ShowTreeListMenu);
            this.treeDevices.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeDevices_ValidatingEditor);
            this.treeDevices.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.treeDevices_TreeNodeDoubleClicked);
            this.treeDevices.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeDevices_ShowingEditor);
            this.treeDevices.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeDevices_CustomDrawNodeCell);
            this.treeDevices.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.treeDevices_VirtualTreeGetChildNodes);
            this.treeDevices.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeDevices_CustomNodeCellEdit);
            this.treeDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeDevices_KeyDown);
            // 
            // colEnabled
            // 
            this.colEnabled.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colEnabled.AppearanceHeader.Font")));
            this.colEnabled.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colEnabled, "colEnabled");
            this.colEnabled.ColumnEdit = this.repItemCheckEditEnable;
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // repItemCheckEditEnable
            // 
            resources.ApplyResources(this.repItemCheckEditEnable, "repItemCheckEditEnable");
            this.repItemCheckEditEnable.Name = "repItemCheckEditEnable";
            // 
            // colDeviceName
            // 
            this.colDeviceName.AppearanceCell.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceName.AppearanceHeader.Font")));
            this.colDeviceName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.ColumnEdit = this.repItemTextEditDeviceName;
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // repItemTextEditDeviceName
            // 
            this.repItemTextEditDeviceName.Appearance.Options.UseFont = true;
            this.repItemTextEditDeviceName.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditDeviceName.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditDeviceName.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditDeviceName, "repItemTextEditDeviceName");
            this.repItemTextEditDeviceName.MaxLength = 40;
            this.repItemTextEditDeviceName.Name = "repItemTextEditDeviceName";
            // 
            // colManufacturer
            // 
            this.colManufacturer.AppearanceCell.Options.UseFont = true;
            this.colManufacturer.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colManufacturer.AppearanceHeader.Font")));
            this.colManufacturer.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colManufacturer, "colManufacturer");
            this.colManufacturer.FieldName = "ManufacturerName";
            this.colManufacturer.Name = "colManufacturer";
            this.colManufacturer.OptionsColumn.AllowEdit = false;
            // 
            // colDeviceModelName
            // 
            this.colDeviceModelName.AppearanceCell.Options.UseFont = true;
            this.colDeviceModelName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceModelName.AppearanceHeader.Font")));
            this.colDeviceModelName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDeviceModelName, "colDeviceModelName");
            this.colDeviceModelName.FieldName = "DeviceModelName";
            this.colDeviceModelName.Name = "colDeviceModelName";
            this.colDeviceModelName.OptionsColumn.AllowEdit = false;
            // 
            // colSite
            // 
            this.colSite.AppearanceCell.Options.UseFont = true;
            this.colSite.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colSite.AppearanceHeader.Font")));
            this.colSite.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colSite, "colSite");
            this.colSite.ColumnEdit = this.repItemLookUpEditSite;
            this.colSite.FieldName = "SiteID";
            this.colSite.Name = "colSite";
            this.colSite.Tag = "Virtual";
            // 
            // repItemLookUpEditSite
            // 
            this.repItemLookUpEditSite.Appearance.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceDisabled.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceDropDown.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceDropDownHeader.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceFocused.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemLookUpEditSite, "repItemLookUpEditSite");
            this.repItemLookUpEditSite.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemLookUpEditSite.Buttons"))))});
            this.repItemLookUpEditSite.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repItemLookUpEditSite.Columns"), resources.GetString("repItemLookUpEditSite.Columns1"))});
            this.repItemLookUpEditSite.DisplayMember = "Name";
            this.repItemLookUpEditSite.Name = "repItemLookUpEditSite";
            this.repItemLookUpEditSite.ShowHeader = false;
            this.repItemLookUpEditSite.ValueMember = "SiteID";
            // 
            // colCustomGroup
            // 
            this.colCustomGroup.AppearanceCell.Options.UseFont = true;
            this.colCustomGroup.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colCustomGroup.AppearanceHeader.Font")));
            this.colCustomGroup.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colCustomGroup, "colCustomGroup");
            this.colCustomGroup.ColumnEdit = this.repItemLookUpEditCustomGroup;
            this.colCustomGroup.FieldName = "CustomGroupID";
            this.colCustomGroup.Name = "colCustomGroup";
            this.colCustomGroup.Tag = "Virtual";
            // 
            // repItemLookUpEditCustomGroup
            // 
            this.repItemLookUpEditCustomGroup.Appearance.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceDisabled.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceDropDown.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceDropDownHeader.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceFocused.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemLookUpEditCustomGroup, "repItemLookUpEditCustomGroup");
            this.repItemLookUpEditCustomGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemLookUpEditCustomGroup.Buttons"))))});
            this.repItemLookUpEditCustomGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repItemLookUpEditCustomGroup.Columns"), resources.GetString("repItemLookUpEditCustomGroup.Columns1"))});
            this.repItemLookUpEditCustomGroup.DisplayMember = "Name";
            this.repItemLookUpEditCustomGroup.Name = "repItemLookUpEditCustomGroup";
            this.repItemLookUpEditCustomGroup.ShowHeader = false;
            this.repItemLookUpEditCustomGroup.ValueMember = "CustomGroupID";
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDescription.AppearanceHeader.Font")));
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.ColumnEdit = this.repItemTextEditDescription;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // repItemTextEditDescription
            // 
            this.repItemTextEditDescription.Appearance.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditDescription, "repItemTextEditDescription");
            this.repItemTextEditDescription.Name = "repItemTextEditDescription";
            // 
            // colNetAddress
            // 
            this.colNetAddress.AppearanceCell.Options.UseFont = true;
            this.colNetAddress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colNetAddress.AppearanceHeader.Font")));
            this.colNetAddress.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colNetAddress, "colNetAddress");
            this.colNetAddress.ColumnEdit = this.repItemTextEditNetAddress;
            this.colNetAddress.FieldName = "NetAddress";
            this.colNetAddress.Name = "colNetAddress";
            // 
            // repItemTextEditNetAddress
            // 
            this.repItemTextEditNetAddress.Appearance.Options.UseFont = true;
            this.repItemTextEditNetAddress.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditNetAddress.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditNetAddress.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditNetAddress, "repItemTextEditNetAddress");
            this.repItemTextEditNetAddress.Name = "repItemTextEditNetAddress";
            // 
            // colPort
            // 
            this.colPort.AppearanceCell.Options.UseFont = true;
            this.colPort.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPort.AppearanceHeader.Font")));
            this.colPort.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colPort, "colPort");
            this.colPort.ColumnEdit = this.repItemSpinEditPort;
            this.colPort.FieldName = "Port";
            this.colPort.Name = "colPort";
            // 
            // repItemSpinEditPort
            // 
            this.repItemSpinEditPort.Appearance.Options.UseFont = true;
            this.repItemSpinEditPort.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditPort.AppearanceFocused.Options.UseFont = true;
            this.repItemSpinEditPort.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemSpinEditPort, "repItemSpinEditPort");
            this.repItemSpinEditPort.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditPort.IsFloatValue = false;
            this.repItemSpinEditPort.Mask.EditMask = resources.GetString("repItemSpinEditPort.Mask.EditMask");
            this.repItemSpinEditPort.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.repItemSpinEditPort.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repItemSpinEditPort.Name = "repItemSpinEditPort";
            // 
            // colSearchPort
            // 
            this.colSearchPort.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colSearchPort.AppearanceHeader.Font")));
            this.colSearchPort.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colSearchPort, "colSearchPort");
            this.colSearchPort.ColumnEdit = this.repItemSpinEditPort;
            this.colSearchPort.FieldName = "SearchPort";
            this.colSearchPort.Name = "colSearchPort";
            // 
            // colHealthCheckPort
            // 
            this.colHealthCheckPort.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colHealthCheckPort.AppearanceHeader.Font")));
            this.colHealthCheckPort.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colHealthCheckPort, "colHealthCheckPort");
            this.colHealthCheckPort.ColumnEdit = this.repItemSpinEditPort;
            this.colHealthCheckPort.FieldName = "HealthCheckPort";
            this.colHealthCheckPort.Name = "colHealthCheckPort";
            // 
            // colLoginName
            // 
            this.colLoginName.AppearanceCell.Options.UseFont = true;
            this.colLoginName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colLoginName.AppearanceHeader.Font")));
            this.colLoginName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colLoginName, "colLoginName");
            this.colLoginName.ColumnEdit = this.repItemTextEditLoginName;
            this.colLoginName.FieldName = "LoginName";
            this.colLoginName.Name = "colLoginName";
            // 
            // repItemTextEditLoginName
            // 
            this.repItemTextEditLoginName.Appearance.Options.UseFont = true;
            this.repItemTextEditLoginName.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditLoginName.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditLoginName.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditLoginName, "repItemTextEditLoginName");
            this.repItemTextEditLoginName.Name = "repItemTextEditLoginName";
            // 
            // colPassword
            // 
            this.colPassword.AppearanceCell.Options.UseFont = true;
            this.colPassword.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPassword.AppearanceHeader.Font")));
            this.colPassword.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colPassword, "colPassword");
            this.colPassword.ColumnEdit = this.repItemTextEditPassword;
            this.colPassword.FieldName = "Password";
            this.colPassword.Name = "colPassword";
            this.colPassword.Tag = "Virtual";
            // 
            // repItemTextEditPassword
            // 
            this.repItemTextEditPassword.Appearance.Options.UseFont = true;
            this.repItemTextEditPassword.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditPassword.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditPassword.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditPassword, "repItemTextEditPassword");
            this.repItemTextEditPassword.Name = "repItemTextEditPassword";
            this.repItemTextEditPassword.PasswordChar = '*';
            // 
            // colDeviceCode
            // 
            this.colDeviceCode.AppearanceCell.Options.UseFont = true;
            this.colDeviceCode.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceCode.AppearanceHeader.Font")));
            this.colDeviceCode.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDeviceCode, "colDeviceCode");
            this.colDeviceCode.FieldName = "DeviceCode";
            this.colDeviceCode.Name = "colDeviceCode";
            // 
            // colConfigURL
            // 
            this.colConfigURL.AppearanceCell.Options.UseFont = true;
            this.colConfigURL.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colConfigURL.AppearanceHeader.Font")));
            this.colConfigURL.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colConfigURL, "colConfigURL");
            this.colConfigURL.ColumnEdit = this.repItemTextEditConfigURL;
            this.colConfigURL.FieldName = "ConfigURL";
            this.colConfigURL.Name = "colConfigURL";
            // 
            // repItemTextEditConfigURL
            // 
            this.repItemTextEditConfigURL.Appearance.Options.UseFont = true;
            this.repItemTextEditConfigURL.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditConfigURL.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditConfigURL.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditConfigURL, "repItemTextEditConfigURL");
            this.repItemTextEditConfigURL.Name = "repItemTextEditConfigURL";
            // 
            // colFullPath
            // 
            this.colFullPath.AppearanceCell.Options.UseFont = true;
            this.colFullPath.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFullPath.AppearanceHeader.Font")));
            this.colFullPath.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colFullPath, "colFullPath");
            this.colFullPath.FieldName = "FullPath";
            this.colFullPath.Name = "colFullPath";
            this.colFullPath.OptionsColumn.AllowEdit = false;
            // 
            // colEdited
            // 
            resources.ApplyResources(this.colEdited, "colEdited");
            this.colEdited.FieldName = "Edited";
            this.colEdited.Name = "colEdited";
            this.colEdited.OptionsColumn.AllowEdit = false;
            this.colEdited.OptionsColumn.AllowFocus = false;
            this.colEdited.OptionsColumn.AllowMove = false;
            this.colEdited.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colEdited.OptionsColumn.AllowSize = false;
            this.colEdited.OptionsColumn.AllowSort = false;
            this.colEdited.OptionsColumn.FixedWidth = true;
            this.colEdited.Tag = "Virtual";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // repItemSpinEditDisabled
            // 
            this.repItemSpinEditDisabled.Appearance.Options.UseFont = true;
            this.repItemSpinEditDisabled.AppearanceDisabled.Options.UseFont = true;
            this.repItemSpinEditDisabled.AppearanceFocused.Options.UseFont = true;
            resources.ApplyResources(this.repItemSpinEditDisabled, "repItemSpinEditDisabled");
            this.repItemSpinEditDisabled.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemSpinEditDisabled.IsFloatValue = false;
            this.repItemSpinEditDisabled.Mask.EditMask = resources.GetString("repItemSpinEditDisabled.Mask.EditMask");
            this.repItemSpinEditDisabled.Name = "repItemSpinEditDisabled";
            // 
            // repItemLookUpEditDisabled
            // 
            this.repItemLookUpEditDisabled.Appearance.Options.UseFont = true;
            this.repItemLookUpEditDisabled.AppearanceDisabled.Options.UseFont = true;
            this.repItemLookUpEditDisabled.AppearanceDropDown.Options.UseFont = true;
            this.repItemLookUpEditDisabled.AppearanceDropDownHeader.Options.UseFont = true;
            this.repItemLookUpEditDisabled.AppearanceFocused.Options.UseFont = true;
            this.repItemLookUpEditDisabled.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemLookUpEditDisabled, "repItemLookUpEditDisabled");
            this.repItemLookUpEditDisabled.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemLookUpEditDisabled.Buttons"))))});
            this.repItemLookUpEditDisabled.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repItemLookUpEditDisabled.Columns"), resources.GetString("repItemLookUpEditDisabled.Columns1"))});
            this.repItemLookUpEditDisabled.DisplayMember = "Name";
            this.repItemLookUpEditDisabled.Name = "repItemLookUpEditDisabled";
            this.repItemLookUpEditDisabled.ShowHeader = false;
            this.repItemLookUpEditDisabled.ValueMember = "SiteID";
            // 
            // repItemCheckEditDisabled
            // 
            resources.ApplyResources(this.repItemCheckEditDisabled, "repItemCheckEditDisabled");
            this.repItemCheckEditDisabled.Name = "repItemCheckEditDisabled";
            // 
            // pageFindFilter1
            // 
            resources.ApplyResources(this.pageFindFilter1, "pageFindFilter1");
            this.pageFindFilter1.Name = "pageFindFilter1";
            this.pageFindFilter1.TreeList = null;
            this.pageFindFilter1.UseExtensionFilter = true;
            this.pageFindFilter1.QueryPopupDropDown += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.pageFindFilter1_QueryPopupDropDown);
            this.pageFindFilter1.QueryDropDownItems += new System.EventHandler<Teldalia.Client.Shared.Pages.DropDownItemsEventArgs>(this.pageFindFilter1_QueryDropDownItems);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.chkHideChildDevices);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // chkHideChildDevices
            // 
            resources.ApplyResources(this.chkHideChildDevices, "chkHideChildDevices");
            this.chkHideChildDevices.Name = "chkHideChildDevices";
            this.chkHideChildDevices.Properties.Caption = resources.GetString("chkHideChildDevices.Properties.Caption");
            this.chkHideChildDevices.CheckedChanged += new System.EventHandler(this.chkHideChildDevices_CheckedChanged);
            // 
            // btnExportExcel
            // 
            resources.ApplyResources(this.btnExportExcel, "btnExportExcel");
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = false;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageDeviceInformations
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.btnExportExcel);
            this.Controls.Add(this.groupControlDeviceInfo);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageDeviceInformations";
            resources.ApplyResources(this, "$this");
            this.VisibleChanged += new System.EventHandler(this.PageSSGroupNode_VisibleChanged);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageSSGroupNode_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlDeviceInfo)).EndInit();
            this.groupControlDeviceInfo.ResumeLayout(false);
            this.groupControlDeviceInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditEnable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDeviceName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditCustomGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditNetAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditLoginName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditConfigURL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemSpinEditDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemCheckEditDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkHideChildDevices.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControlDeviceInfo;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeDevices;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNetAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceModelName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFullPath;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditPort;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditDeviceName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repItemSpinEditDisabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditNetAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLoginName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPassword;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditPassword;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConfigURL;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditConfigURL;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSite;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repItemLookUpEditSite;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repItemLookUpEditDisabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCustomGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repItemLookUpEditCustomGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colManufacturer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditEnable;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repItemCheckEditDisabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceCode;
        private DevExpress.XtraEditors.SimpleButton btnExportExcel;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit chkHideChildDevices;
        private Teldalia.Client.Shared.Pages.PageFindFilter pageFindFilter1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSearchPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHealthCheckPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colEdited;
    }
}
