namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageAssetHistory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAssetHistory));
            this.configPagePanel1 = new ConfigPagePanel();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lstAssetHistorys = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDateChanged = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemDateEditChanged = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemButtonEditDevice = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDeviceModel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colChangeType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemLookUpEditChangeType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemTextEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.controlNavigator1 = new DevExpress.XtraEditors.ControlNavigator();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssetHistorys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemDateEditChanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemDateEditChanged.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemButtonEditDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditChangeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // configPagePanel1
            // 
            this.configPagePanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.configPagePanel1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Name = "configPagePanel1";
            this.toolTipController1.SetSuperTip(this.configPagePanel1, null);
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lstAssetHistorys, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl3, 0, 1);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            this.toolTipController1.SetSuperTip(this.teldaliaTableLayoutPanel1, null);
            // 
            // lstAssetHistorys
            // 
            this.lstAssetHistorys.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstAssetHistorys, "lstAssetHistorys");
            this.lstAssetHistorys.CheckboxColumn = null;
            this.lstAssetHistorys.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDateChanged,
            this.colDeviceName,
            this.colDeviceModel,
            this.colDeviceCode,
            this.colChangeType,
            this.colDescription});
            this.lstAssetHistorys.Name = "lstAssetHistorys";
            this.lstAssetHistorys.OptionsBehavior.AutoFocusNewNode = true;
            this.lstAssetHistorys.OptionsBehavior.ImmediateEditor = false;
            this.lstAssetHistorys.OptionsMenu.EnableColumnMenu = false;
            this.lstAssetHistorys.OptionsMenu.EnableFooterMenu = false;
            this.lstAssetHistorys.OptionsView.ShowIndicator = false;
            this.lstAssetHistorys.OptionsView.ShowRoot = false;
            this.lstAssetHistorys.PopupHandler = null;
            this.lstAssetHistorys.ReadOnly = true;
            this.lstAssetHistorys.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repItemTextEditDescription,
            this.repItemLookUpEditChangeType,
            this.repItemDateEditChanged,
            this.repItemButtonEditDevice});
            this.lstAssetHistorys.UseCustomCellDrawing = false;
            this.lstAssetHistorys.UseDefaultImage = false;
            this.lstAssetHistorys.UsePreFocus = false;
            this.lstAssetHistorys.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstAssetHistorys_FocusedNodeChanged);
            this.lstAssetHistorys.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstAssetHistorys_BeforeFocusNode);
            this.lstAssetHistorys.HiddenEditor += new System.EventHandler(this.lstAssetHistorys_HiddenEditor);
            // 
            // colDateChanged
            // 
            this.colDateChanged.AppearanceCell.Options.UseFont = true;
            this.colDateChanged.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDateChanged.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDateChanged, "colDateChanged");
            this.colDateChanged.ColumnEdit = this.repItemDateEditChanged;
            this.colDateChanged.FieldName = "LocalDateTimeChanged";
            this.colDateChanged.Name = "colDateChanged";
            this.colDateChanged.OptionsColumn.AllowMove = false;
            this.colDateChanged.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDateChanged.OptionsColumn.AllowSort = false;
            this.colDateChanged.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemDateEditChanged
            // 
            resources.ApplyResources(this.repItemDateEditChanged, "repItemDateEditChanged");
            this.repItemDateEditChanged.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemDateEditChanged.Buttons"))))});
            this.repItemDateEditChanged.EditFormat.FormatString = "F";
            this.repItemDateEditChanged.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repItemDateEditChanged.Name = "repItemDateEditChanged";
            this.repItemDateEditChanged.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // colDeviceName
            // 
            this.colDeviceName.AppearanceCell.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDeviceName.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.ColumnEdit = this.repItemButtonEditDevice;
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowMove = false;
            this.colDeviceName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDeviceName.OptionsColumn.AllowSort = false;
            this.colDeviceName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemButtonEditDevice
            // 
            resources.ApplyResources(this.repItemButtonEditDevice, "repItemButtonEditDevice");
            this.repItemButtonEditDevice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repItemButtonEditDevice.Name = "repItemButtonEditDevice";
            this.repItemButtonEditDevice.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repItemButtonEditDevice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repItemButtonEditDevice_ButtonClick);
            // 
            // colDeviceModel
            // 
            this.colDeviceModel.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDeviceModel.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDeviceModel, "colDeviceModel");
            this.colDeviceModel.FieldName = "DeviceModelName";
            this.colDeviceModel.Name = "colDeviceModel";
            this.colDeviceModel.OptionsColumn.AllowEdit = false;
            this.colDeviceModel.OptionsColumn.AllowMove = false;
            this.colDeviceModel.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDeviceModel.OptionsColumn.AllowSort = false;
            this.colDeviceModel.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colDeviceCode
            // 
            this.colDeviceCode.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDeviceCode.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDeviceCode, "colDeviceCode");
            this.colDeviceCode.FieldName = "DeviceCode";
            this.colDeviceCode.Name = "colDeviceCode";
            this.colDeviceCode.OptionsColumn.AllowEdit = false;
            this.colDeviceCode.OptionsColumn.AllowMove = false;
            this.colDeviceCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDeviceCode.OptionsColumn.AllowSort = false;
            this.colDeviceCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colChangeType
            // 
            this.colChangeType.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colChangeType.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colChangeType, "colChangeType");
            this.colChangeType.ColumnEdit = this.repItemLookUpEditChangeType;
            this.colChangeType.FieldName = "AssetChangeType";
            this.colChangeType.Name = "colChangeType";
            this.colChangeType.OptionsColumn.AllowMove = false;
            this.colChangeType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colChangeType.OptionsColumn.AllowSort = false;
            this.colChangeType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemLookUpEditChangeType
            // 
            resources.ApplyResources(this.repItemLookUpEditChangeType, "repItemLookUpEditChangeType");
            this.repItemLookUpEditChangeType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemLookUpEditChangeType.Buttons"))))});
            this.repItemLookUpEditChangeType.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "colFilterMethod", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.repItemLookUpEditChangeType.DisplayMember = "DisplayText";
            this.repItemLookUpEditChangeType.Name = "repItemLookUpEditChangeType";
            this.repItemLookUpEditChangeType.ShowHeader = false;
            this.repItemLookUpEditChangeType.ValueMember = "Tag";
            this.repItemLookUpEditChangeType.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repItemLookUpEditChangeType_CloseUp);
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.ColumnEdit = this.repItemTextEditDescription;
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDescription.OptionsColumn.AllowSort = false;
            this.colDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repItemTextEditDescription
            // 
            this.repItemTextEditDescription.Appearance.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditDescription, "repItemTextEditDescription");
            this.repItemTextEditDescription.MaxLength = 80;
            this.repItemTextEditDescription.Name = "repItemTextEditDescription";
            this.repItemTextEditDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repItemTextEditDescription_KeyDown);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Name = "panelControl1";
            this.toolTipController1.SetSuperTip(this.panelControl1, null);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.teldaliaTableLayoutPanel2);
            this.panelControl3.Name = "panelControl3";
            this.toolTipController1.SetSuperTip(this.panelControl3, null);
            // 
            // teldaliaTableLayoutPanel2
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.controlNavigator1, 0, 0);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            this.toolTipController1.SetSuperTip(this.teldaliaTableLayoutPanel2, null);
            // 
            // controlNavigator1
            // 
            resources.ApplyResources(this.controlNavigator1, "controlNavigator1");
            this.controlNavigator1.Buttons.Edit.Visible = false;
            this.controlNavigator1.Buttons.First.Visible = false;
            this.controlNavigator1.Buttons.Last.Visible = false;
            this.controlNavigator1.Buttons.Next.Visible = false;
            this.controlNavigator1.Buttons.NextPage.Visible = false;
            this.controlNavigator1.Buttons.Prev.Visible = false;
            this.controlNavigator1.Buttons.PrevPage.Visible = false;
            this.controlNavigator1.Name = "controlNavigator1";
            this.controlNavigator1.NavigatableControl = this.lstAssetHistorys;
            this.controlNavigator1.ShowToolTips = true;
            this.controlNavigator1.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.controlNavigator1_ButtonClick);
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
            this.toolTipController1.SetSuperTip(this.pageButtons1, null);
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // toolTipController1
            // 
            this.toolTipController1.CloseOnClick = DevExpress.Utils.DefaultBoolean.True;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // PageAssetHistory
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.configPagePanel1);
            this.Name = "PageAssetHistory";
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetSuperTip(this, null);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageAssetHistory_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssetHistorys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemDateEditChanged.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemDateEditChanged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemButtonEditDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditChangeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ConfigPagePanel configPagePanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAssetHistorys;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDateChanged;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colChangeType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repItemLookUpEditChangeType;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
        private DevExpress.XtraEditors.ControlNavigator controlNavigator1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repItemDateEditChanged;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repItemButtonEditDevice;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceCode;
    }
}
