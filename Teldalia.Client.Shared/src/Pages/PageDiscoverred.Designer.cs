namespace Teldalia.Client.Shared.Pages
{
    partial class PageDiscoverred
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDiscoverred));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            global::Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new global::Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            global::Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new global::Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            global::Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new global::Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.colDeviceModel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIsAddedAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lstDiscoverredDevices = new global::Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colManufacturer = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIPAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMacAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLoginPassword = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel1 = new global::Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butDiscovery = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.chkOnvif = new DevExpress.XtraEditors.CheckButton();
            this.lblLastUpdated = new DevExpress.XtraEditors.LabelControl();
            this.lueDSITypes = new DevExpress.XtraEditors.LookUpEdit();
            this.resourceProvider1 = new global::Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDiscoverredDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDSITypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // colDeviceModel
            // 
            this.colDeviceModel.AppearanceCell.Options.UseFont = true;
            this.colDeviceModel.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceModel.AppearanceHeader.Font")));
            this.colDeviceModel.AppearanceHeader.Options.UseFont = true;
            this.colDeviceModel.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceModel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDeviceModel, "colDeviceModel");
            this.colDeviceModel.FieldName = "DeviceModelName";
            this.colDeviceModel.Name = "colDeviceModel";
            this.colDeviceModel.OptionsColumn.AllowEdit = false;
            this.colDeviceModel.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDeviceModel.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colIsAddedAddress
            // 
            this.colIsAddedAddress.AppearanceCell.Options.UseFont = true;
            this.colIsAddedAddress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colIsAddedAddress.AppearanceHeader.Font")));
            this.colIsAddedAddress.AppearanceHeader.Options.UseFont = true;
            this.colIsAddedAddress.FieldName = "IsAddedAddress";
            this.colIsAddedAddress.Name = "colIsAddedAddress";
            this.colIsAddedAddress.OptionsColumn.AllowEdit = false;
            this.colIsAddedAddress.OptionsColumn.AllowFocus = false;
            this.colIsAddedAddress.OptionsColumn.AllowMove = false;
            this.colIsAddedAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colIsAddedAddress.OptionsColumn.AllowSort = false;
            this.colIsAddedAddress.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.colIsAddedAddress, "colIsAddedAddress");
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.lstDiscoverredDevices);
            this.panelControl3.Controls.Add(this.panelControl5);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // lstDiscoverredDevices
            // 
            this.lstDiscoverredDevices.AllowCopyByDragDrop = false;
            this.lstDiscoverredDevices.CheckboxColumn = null;
            this.lstDiscoverredDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colManufacturer,
            this.colDeviceModel,
            this.colDeviceName,
            this.colIPAddress,
            this.colPort,
            this.colMacAddress,
            this.colLoginName,
            this.colLoginPassword,
            this.colIsAddedAddress});
            resources.ApplyResources(this.lstDiscoverredDevices, "lstDiscoverredDevices");
            styleFormatCondition1.Appearance.Options.UseFont = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colDeviceModel;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colIsAddedAddress;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.lstDiscoverredDevices.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.lstDiscoverredDevices.Name = "lstDiscoverredDevices";
            this.lstDiscoverredDevices.OptionsBehavior.DragNodes = true;
            this.lstDiscoverredDevices.OptionsBehavior.Editable = false;
            this.lstDiscoverredDevices.OptionsBehavior.ImmediateEditor = false;
            this.lstDiscoverredDevices.OptionsBehavior.ResizeNodes = false;
            this.lstDiscoverredDevices.OptionsMenu.EnableColumnMenu = false;
            this.lstDiscoverredDevices.OptionsMenu.EnableFooterMenu = false;
            this.lstDiscoverredDevices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstDiscoverredDevices.OptionsSelection.MultiSelect = true;
            this.lstDiscoverredDevices.OptionsView.ShowIndicator = false;
            this.lstDiscoverredDevices.OptionsView.ShowRoot = false;
            this.lstDiscoverredDevices.PopupHandler = null;
            this.lstDiscoverredDevices.PopupMenu = null;
            this.lstDiscoverredDevices.ReadOnly = false;
            this.lstDiscoverredDevices.UseCustomCellDrawing = false;
            this.lstDiscoverredDevices.UseDefaultImage = false;
            this.lstDiscoverredDevices.UsePreFocus = false;
            this.lstDiscoverredDevices.UseToolTipData = true;
            this.lstDiscoverredDevices.VisibleConnectionType = global::Teldalia.Common.Client.ConnectionType.Normal;
            this.lstDiscoverredDevices.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstDiscoverredDevices_MouseDoubleClick);
            // 
            // colManufacturer
            // 
            this.colManufacturer.AppearanceCell.Options.UseFont = true;
            this.colManufacturer.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colManufacturer.AppearanceHeader.Font")));
            this.colManufacturer.AppearanceHeader.Options.UseFont = true;
            this.colManufacturer.AppearanceHeader.Options.UseTextOptions = true;
            this.colManufacturer.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colManufacturer, "colManufacturer");
            this.colManufacturer.FieldName = "ManufacturerName";
            this.colManufacturer.Name = "colManufacturer";
            this.colManufacturer.OptionsColumn.AllowEdit = false;
            this.colManufacturer.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colManufacturer.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colDeviceName
            // 
            this.colDeviceName.AppearanceCell.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceName.AppearanceHeader.Font")));
            this.colDeviceName.AppearanceHeader.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDeviceName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colIPAddress
            // 
            this.colIPAddress.AppearanceCell.Options.UseFont = true;
            this.colIPAddress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colIPAddress.AppearanceHeader.Font")));
            this.colIPAddress.AppearanceHeader.Options.UseFont = true;
            this.colIPAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colIPAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIPAddress, "colIPAddress");
            this.colIPAddress.FieldName = "IPAddress";
            this.colIPAddress.Name = "colIPAddress";
            this.colIPAddress.OptionsColumn.AllowEdit = false;
            this.colIPAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colIPAddress.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colPort
            // 
            this.colPort.AppearanceCell.Options.UseFont = true;
            this.colPort.AppearanceCell.Options.UseTextOptions = true;
            this.colPort.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colPort.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPort.AppearanceHeader.Font")));
            this.colPort.AppearanceHeader.Options.UseFont = true;
            this.colPort.AppearanceHeader.Options.UseTextOptions = true;
            this.colPort.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPort, "colPort");
            this.colPort.FieldName = "CommandPort";
            this.colPort.Name = "colPort";
            this.colPort.OptionsColumn.AllowEdit = false;
            this.colPort.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPort.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colMacAddress
            // 
            this.colMacAddress.AppearanceCell.Options.UseFont = true;
            this.colMacAddress.AppearanceCell.Options.UseTextOptions = true;
            this.colMacAddress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMacAddress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colMacAddress.AppearanceHeader.Font")));
            this.colMacAddress.AppearanceHeader.Options.UseFont = true;
            this.colMacAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colMacAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMacAddress, "colMacAddress");
            this.colMacAddress.FieldName = "MacAddress";
            this.colMacAddress.Name = "colMacAddress";
            this.colMacAddress.OptionsColumn.AllowEdit = false;
            this.colMacAddress.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colMacAddress.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLoginName
            // 
            this.colLoginName.AppearanceCell.Options.UseFont = true;
            this.colLoginName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colLoginName.AppearanceHeader.Font")));
            this.colLoginName.AppearanceHeader.Options.UseFont = true;
            this.colLoginName.AppearanceHeader.Options.UseTextOptions = true;
            this.colLoginName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLoginName, "colLoginName");
            this.colLoginName.FieldName = "LoginName";
            this.colLoginName.Name = "colLoginName";
            this.colLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colLoginPassword
            // 
            this.colLoginPassword.AppearanceCell.Options.UseFont = true;
            this.colLoginPassword.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colLoginPassword.AppearanceHeader.Font")));
            this.colLoginPassword.AppearanceHeader.Options.UseFont = true;
            this.colLoginPassword.AppearanceHeader.Options.UseTextOptions = true;
            this.colLoginPassword.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLoginPassword, "colLoginPassword");
            this.colLoginPassword.FieldName = "LoginPassword";
            this.colLoginPassword.Name = "colLoginPassword";
            this.colLoginPassword.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colLoginPassword.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // panelControl5
            // 
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.teldaliaTableLayoutPanel1);
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.Name = "panelControl5";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butDiscovery, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.chkOnvif, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lblLastUpdated, 3, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lueDSITypes, 2, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // butDiscovery
            // 
            resources.ApplyResources(this.butDiscovery, "butDiscovery");
            this.butDiscovery.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("butDiscovery.Appearance.Font")));
            this.butDiscovery.Appearance.Options.UseFont = true;
            this.butDiscovery.ImageIndex = 0;
            this.butDiscovery.ImageList = this.imageCollection1;
            this.butDiscovery.Name = "butDiscovery";
            this.butDiscovery.Click += new System.EventHandler(this.butDiscovery_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // chkOnvif
            // 
            resources.ApplyResources(this.chkOnvif, "chkOnvif");
            this.chkOnvif.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkOnvif.Appearance.Font")));
            this.chkOnvif.Appearance.Options.UseFont = true;
            this.chkOnvif.ImageList = this.imageCollection1;
            this.chkOnvif.Name = "chkOnvif";
            this.chkOnvif.CheckedChanged += new System.EventHandler(this.chkOnvif_CheckedChanged);
            // 
            // lblLastUpdated
            // 
            resources.ApplyResources(this.lblLastUpdated, "lblLastUpdated");
            this.lblLastUpdated.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblLastUpdated.Appearance.BackColor")));
            this.lblLastUpdated.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLastUpdated.AutoEllipsis = true;
            this.lblLastUpdated.Name = "lblLastUpdated";
            // 
            // lueDSITypes
            // 
            resources.ApplyResources(this.lueDSITypes, "lueDSITypes");
            this.lueDSITypes.Name = "lueDSITypes";
            this.lueDSITypes.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lueDSITypes.Properties.Appearance.Font")));
            this.lueDSITypes.Properties.Appearance.Options.UseFont = true;
            this.lueDSITypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lueDSITypes.Properties.Buttons"))))});
            this.lueDSITypes.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lueDSITypes.Properties.Columns"), resources.GetString("lueDSITypes.Properties.Columns1"))});
            this.lueDSITypes.Properties.DisplayMember = "DisplayText";
            this.lueDSITypes.Properties.NullText = resources.GetString("lueDSITypes.Properties.NullText");
            this.lueDSITypes.Properties.ShowHeader = false;
            this.lueDSITypes.Properties.ShowLines = false;
            this.lueDSITypes.Properties.ValueMember = "Value";
            this.lueDSITypes.EditValueChanged += new System.EventHandler(this.lueDSITypes_EditValueChanged);
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = global::Teldalia.SharedResources.SharedResources.Refresh;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = global::Teldalia.SharedResources.SharedResources.Etc_Check;
            resourceImageItem2.ResourceType = null;
            resourceImageItem3.Icon = global::Teldalia.SharedResources.SharedResources.Settings;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            // 
            // PageDiscoverred
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelControl3);
            this.Name = "PageDiscoverred";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstDiscoverredDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDSITypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl3;
        private global::Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstDiscoverredDevices;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colManufacturer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIPAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMacAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLoginPassword;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsAddedAddress;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.SimpleButton butDiscovery;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private global::Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private DevExpress.XtraEditors.LabelControl lblLastUpdated;
        private DevExpress.XtraEditors.CheckButton chkOnvif;
        private global::Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.LookUpEdit lueDSITypes;
    }
}
