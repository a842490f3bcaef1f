namespace Teldalia.Client.SystemEventMonitor
{
    partial class AssetHistoryModule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssetHistoryModule));
            this.pageFindFilter1 = new Teldalia.Client.Shared.Pages.PageFindFilter();
            this.treeMain = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colSite = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colModel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNetworkAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOpenDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colChangeDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAssetOwner = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMaintenanceCo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCampany = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colReserved1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colReserved2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.customBarAndDockingController1 = new Teldalia.Client.Shared.Controls.CustomBarAndDockingController();
            this.dockToolManager1 = new Teldalia.Client.Shared.Controls.DockToolManager(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.treeMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // pageFindFilter1
            // 
            resources.ApplyResources(this.pageFindFilter1, "pageFindFilter1");
            this.pageFindFilter1.Name = "pageFindFilter1";
            this.pageFindFilter1.TreeList = null;
            this.pageFindFilter1.UseExtensionFilter = true;
            // 
            // treeMain
            // 
            this.treeMain.AllowCopyByDragDrop = false;
            this.treeMain.CheckboxColumn = null;
            this.treeMain.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSite,
            this.colModel,
            this.colDeviceCode,
            this.colNetworkAddress,
            this.colOpenDate,
            this.colChangeDate,
            this.colAssetOwner,
            this.colMaintenanceCo,
            this.colCampany,
            this.colReserved1,
            this.colReserved2,
            this.colDescription,
            this.colDeviceName});
            resources.ApplyResources(this.treeMain, "treeMain");
            this.treeMain.MenuManager = this.barManager1;
            this.treeMain.Name = "treeMain";
            this.treeMain.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeMain.OptionsBehavior.AutoChangeParent = false;
            this.treeMain.OptionsBehavior.AutoNodeHeight = false;
            this.treeMain.OptionsBehavior.AutoSelectAllInEditor = false;
            this.treeMain.OptionsBehavior.Editable = false;
            this.treeMain.OptionsBehavior.ExpandNodeOnDrag = false;
            this.treeMain.OptionsBehavior.ImmediateEditor = false;
            this.treeMain.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeMain.OptionsBehavior.MoveOnEdit = false;
            this.treeMain.OptionsBehavior.PopulateServiceColumns = true;
            this.treeMain.OptionsBehavior.ResizeNodes = false;
            this.treeMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeMain.OptionsSelection.MultiSelect = true;
            this.treeMain.OptionsView.ShowIndicator = false;
            this.treeMain.PopupHandler = null;
            this.treeMain.PopupMenu = null;
            this.treeMain.ReadOnly = false;
            this.treeMain.UseCustomCellDrawing = false;
            this.treeMain.UseDefaultImage = true;
            this.treeMain.UsePreFocus = false;
            this.treeMain.UseToolTipData = true;
            this.treeMain.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeMain_MouseDoubleClick);
            this.treeMain.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeMain_FocusedNodeChanged);
            // 
            // colSite
            // 
            this.colSite.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colSite.AppearanceHeader.Font")));
            this.colSite.AppearanceHeader.Options.UseFont = true;
            this.colSite.AppearanceHeader.Options.UseTextOptions = true;
            this.colSite.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSite, "colSite");
            this.colSite.FieldName = "SiteName";
            this.colSite.Name = "colSite";
            // 
            // colModel
            // 
            this.colModel.AppearanceCell.Options.UseTextOptions = true;
            this.colModel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModel.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colModel.AppearanceHeader.Font")));
            this.colModel.AppearanceHeader.Options.UseFont = true;
            this.colModel.AppearanceHeader.Options.UseTextOptions = true;
            this.colModel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colModel, "colModel");
            this.colModel.FieldName = "NetDeviceModelName";
            this.colModel.Name = "colModel";
            // 
            // colDeviceCode
            // 
            this.colDeviceCode.AppearanceCell.Options.UseTextOptions = true;
            this.colDeviceCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeviceCode.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceCode.AppearanceHeader.Font")));
            this.colDeviceCode.AppearanceHeader.Options.UseFont = true;
            this.colDeviceCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDeviceCode, "colDeviceCode");
            this.colDeviceCode.FieldName = "DeviceCode";
            this.colDeviceCode.Name = "colDeviceCode";
            // 
            // colNetworkAddress
            // 
            this.colNetworkAddress.AppearanceCell.Options.UseTextOptions = true;
            this.colNetworkAddress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNetworkAddress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colNetworkAddress.AppearanceHeader.Font")));
            this.colNetworkAddress.AppearanceHeader.Options.UseFont = true;
            this.colNetworkAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colNetworkAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colNetworkAddress, "colNetworkAddress");
            this.colNetworkAddress.FieldName = "NetAddress";
            this.colNetworkAddress.Name = "colNetworkAddress";
            this.colNetworkAddress.OptionsColumn.AllowSize = false;
            this.colNetworkAddress.OptionsColumn.FixedWidth = true;
            // 
            // colOpenDate
            // 
            this.colOpenDate.AppearanceCell.Options.UseTextOptions = true;
            this.colOpenDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOpenDate.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colOpenDate.AppearanceHeader.Font")));
            this.colOpenDate.AppearanceHeader.Options.UseFont = true;
            this.colOpenDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colOpenDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colOpenDate, "colOpenDate");
            this.colOpenDate.FieldName = "OpenDateText";
            this.colOpenDate.Name = "colOpenDate";
            this.colOpenDate.Tag = "Comparison";
            // 
            // colChangeDate
            // 
            this.colChangeDate.AppearanceCell.Options.UseTextOptions = true;
            this.colChangeDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colChangeDate.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colChangeDate.AppearanceHeader.Font")));
            this.colChangeDate.AppearanceHeader.Options.UseFont = true;
            this.colChangeDate.AppearanceHeader.Options.UseTextOptions = true;
            this.colChangeDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colChangeDate, "colChangeDate");
            this.colChangeDate.FieldName = "ChangeDateText";
            this.colChangeDate.Name = "colChangeDate";
            this.colChangeDate.Tag = "Comparison";
            // 
            // colAssetOwner
            // 
            this.colAssetOwner.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAssetOwner.AppearanceHeader.Font")));
            this.colAssetOwner.AppearanceHeader.Options.UseFont = true;
            this.colAssetOwner.AppearanceHeader.Options.UseTextOptions = true;
            this.colAssetOwner.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAssetOwner, "colAssetOwner");
            this.colAssetOwner.FieldName = "AssetOwner";
            this.colAssetOwner.Name = "colAssetOwner";
            // 
            // colMaintenanceCo
            // 
            this.colMaintenanceCo.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colMaintenanceCo.AppearanceHeader.Font")));
            this.colMaintenanceCo.AppearanceHeader.Options.UseFont = true;
            this.colMaintenanceCo.AppearanceHeader.Options.UseTextOptions = true;
            this.colMaintenanceCo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colMaintenanceCo, "colMaintenanceCo");
            this.colMaintenanceCo.FieldName = "MaintenanceCo";
            this.colMaintenanceCo.Name = "colMaintenanceCo";
            // 
            // colCampany
            // 
            this.colCampany.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colCampany.AppearanceHeader.Font")));
            this.colCampany.AppearanceHeader.Options.UseFont = true;
            this.colCampany.AppearanceHeader.Options.UseTextOptions = true;
            this.colCampany.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCampany, "colCampany");
            this.colCampany.FieldName = "Company";
            this.colCampany.Name = "colCampany";
            // 
            // colReserved1
            // 
            this.colReserved1.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colReserved1.AppearanceHeader.Font")));
            this.colReserved1.AppearanceHeader.Options.UseFont = true;
            this.colReserved1.AppearanceHeader.Options.UseTextOptions = true;
            this.colReserved1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colReserved1, "colReserved1");
            this.colReserved1.FieldName = "Reserved1";
            this.colReserved1.Name = "colReserved1";
            // 
            // colReserved2
            // 
            this.colReserved2.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colReserved2.AppearanceHeader.Font")));
            this.colReserved2.AppearanceHeader.Options.UseFont = true;
            this.colReserved2.AppearanceHeader.Options.UseTextOptions = true;
            this.colReserved2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colReserved2, "colReserved2");
            this.colReserved2.FieldName = "Reserved2";
            this.colReserved2.Name = "colReserved2";
            // 
            // colDescription
            // 
            this.colDescription.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDescription.AppearanceHeader.Font")));
            this.colDescription.AppearanceHeader.Options.UseFont = true;
            this.colDescription.AppearanceHeader.Options.UseTextOptions = true;
            this.colDescription.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // colDeviceName
            // 
            this.colDeviceName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceName.AppearanceHeader.Font")));
            this.colDeviceName.AppearanceHeader.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.FieldName = "DeviceName";
            this.colDeviceName.Name = "colDeviceName";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // dockManager1
            // 
            this.dockManager1.Controller = this.customBarAndDockingController1;
            this.dockManager1.DockingOptions.FloatOnDblClick = false;
            this.dockManager1.DockingOptions.ShowMaximizeButton = false;
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager1.StartDocking += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockManager1_StartDocking);
            // 
            // customBarAndDockingController1
            // 
            this.customBarAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // dockToolManager1
            // 
            this.dockToolManager1.DockManager = this.dockManager1;
            this.dockToolManager1.DockPanelRemoved += new Teldalia.Client.Shared.Controls.DockToolEventHandler(this.dockToolManager1_DockPanelRemoved);
            this.dockToolManager1.DockPanelAdded += new Teldalia.Client.Shared.Controls.DockToolEventHandler(this.dockToolManager1_DockPanelAdded);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // AssetHistoryModule
            // 
            this.Controls.Add(this.treeMain);
            this.Controls.Add(this.pageFindFilter1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AssetHistoryModule";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.treeMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageFindFilter pageFindFilter1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeMain;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSite;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colModel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNetworkAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOpenDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colChangeDate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAssetOwner;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMaintenanceCo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCampany;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colReserved1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colReserved2;
        private Teldalia.Client.Shared.Controls.DockToolManager dockToolManager1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private Teldalia.Client.Shared.Controls.CustomBarAndDockingController customBarAndDockingController1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceName;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
    }
}
