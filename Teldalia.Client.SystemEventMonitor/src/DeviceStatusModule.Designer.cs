namespace Teldalia.Client.SystemEventMonitor
{
    partial class DeviceStatusModule
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceStatusModule));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem5 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem6 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem7 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem8 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem9 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem10 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem11 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem12 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem13 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem14 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem15 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem16 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem17 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem18 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem19 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem20 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem21 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem22 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem23 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem24 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem25 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem26 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.customBarAndDockingController1 = new Teldalia.Client.Shared.Controls.CustomBarAndDockingController();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.StatusImages = new DevExpress.Utils.ImageCollection(this.components);
            this.miServerList = new DevExpress.XtraBars.BarButtonItem();
            this.miExpandAll = new DevExpress.XtraBars.BarButtonItem();
            this.miCollapseAll = new DevExpress.XtraBars.BarButtonItem();
            this.miRestartServer = new DevExpress.XtraBars.BarButtonItem();
            this.miRemoteConnection = new DevExpress.XtraBars.BarSubItem();
            this.miRemoteDesktop = new DevExpress.XtraBars.BarButtonItem();
            this.miExecuteVNCViewer = new DevExpress.XtraBars.BarButtonItem();
            this.miVNC = new DevExpress.XtraBars.BarButtonItem();
            this.miChangeStatus = new DevExpress.XtraBars.BarSubItem();
            this.miStatusNone = new DevExpress.XtraBars.BarButtonItem();
            this.miStatusInstalling = new DevExpress.XtraBars.BarButtonItem();
            this.miStatusRecovering = new DevExpress.XtraBars.BarButtonItem();
            this.miRestart = new DevExpress.XtraBars.BarButtonItem();
            this.miReconnect = new DevExpress.XtraBars.BarButtonItem();
            this.miWebSite = new DevExpress.XtraBars.BarButtonItem();
            this.miCheckPing = new DevExpress.XtraBars.BarButtonItem();
            this.miCopy = new DevExpress.XtraBars.BarButtonItem();
            this.miUpdateStatus = new DevExpress.XtraBars.BarButtonItem();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer2 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.navBarControl2 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treeConnectionFailures = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colConnectionFailDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConnStatusFlag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.connMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.navBarGroupControlContainer3 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treeRecordingFailures = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colRecordingFailDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecStatusFlag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.treeDevice = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDeviceName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailure = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colStatusFlag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colModelName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDeviceCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAddress = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSearchPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCameraCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLogUpdatedTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordMethod = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordStartTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordEndTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordFps = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordBps = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordResolution = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordCodec = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRecordingDays = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDateTimeInstalled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDateTimeOpened = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVersion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.teldaliaTableLayoutPanel4 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblSelectedItems = new DevExpress.XtraEditors.LabelControl();
            this.pageFindFilter1 = new Teldalia.Client.Shared.Pages.PageFindFilter();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutFlags = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.picInstalling = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.lblInstallingDevices = new DevExpress.XtraEditors.LabelControl();
            this.lblRecoveringDevices = new DevExpress.XtraEditors.LabelControl();
            this.picRecovering = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblLastUpdatedTime = new DevExpress.XtraEditors.LabelControl();
            this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.treeEtcFailures = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.etcMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.panListStatus = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.tableLayoutFailures = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lblTemperatureFailures = new DevExpress.XtraEditors.LabelControl();
            this.picTemperatureFailures = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.lblDiskFailures = new DevExpress.XtraEditors.LabelControl();
            this.picDiskFailures = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.lblVideoLossFailures = new DevExpress.XtraEditors.LabelControl();
            this.picVideoLossFailures = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.lblRecordingFailures = new DevExpress.XtraEditors.LabelControl();
            this.picRecordingFailures = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.lblConnectionFailures = new DevExpress.XtraEditors.LabelControl();
            this.picConnectionFailures = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.picNetworkDevices = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.lblNetworkDevices = new DevExpress.XtraEditors.LabelControl();
            this.picRecordingWarning = new Teldalia.Client.Shared.Controls.CustomPictureEdit();
            this.lblRecordingWarning = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.treeFailures = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colFailureTime = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailureDevice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailureStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailureLastUser = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailureLastUpdated = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFailureComment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colFailureButtons = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.recordingMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.dockResourceProvider = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.navBarResourceProvider = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.dockToolManager1 = new Teldalia.Client.Shared.Controls.DockToolManager(this.components);
            this.statusResourceProvider = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutFailuresGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl2)).BeginInit();
            this.navBarControl2.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeConnectionFailures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connMemoEdit.Properties)).BeginInit();
            this.navBarGroupControlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeRecordingFailures)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.teldaliaTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            this.tableLayoutFlags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInstalling.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecovering.Properties)).BeginInit();
            this.navBarGroupControlContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeEtcFailures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.etcMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panListStatus)).BeginInit();
            this.panListStatus.SuspendLayout();
            this.teldaliaTableLayoutPanel3.SuspendLayout();
            this.tableLayoutFailures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTemperatureFailures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiskFailures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVideoLossFailures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingFailures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectionFailures.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNetworkDevices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeFailures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordingMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockResourceProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarResourceProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusResourceProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutFailuresGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            this.dockManager1.Controller = this.customBarAndDockingController1;
            this.dockManager1.DockingOptions.FloatOnDblClick = false;
            this.dockManager1.DockingOptions.ShowMaximizeButton = false;
            this.dockManager1.Form = this;
            this.dockManager1.Images = this.imageCollection1;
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
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Images = this.StatusImages;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.miServerList,
            this.miExpandAll,
            this.miCollapseAll,
            this.miRestartServer,
            this.miRemoteConnection,
            this.miChangeStatus,
            this.miRestart,
            this.miReconnect,
            this.miWebSite,
            this.miCheckPing,
            this.miCopy,
            this.miUpdateStatus,
            this.miRemoteDesktop,
            this.miExecuteVNCViewer,
            this.miVNC,
            this.miStatusNone,
            this.miStatusInstalling,
            this.miStatusRecovering});
            this.barManager1.MaxItemId = 22;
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
            // StatusImages
            // 
            this.StatusImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("StatusImages.ImageStream")));
            // 
            // miServerList
            // 
            this.miServerList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.miServerList, "miServerList");
            this.miServerList.Id = 2;
            this.miServerList.Name = "miServerList";
            this.miServerList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miServerList_ItemClick);
            // 
            // miExpandAll
            // 
            resources.ApplyResources(this.miExpandAll, "miExpandAll");
            this.miExpandAll.Id = 4;
            this.miExpandAll.Name = "miExpandAll";
            this.miExpandAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miExpandAll_ItemClick);
            // 
            // miCollapseAll
            // 
            resources.ApplyResources(this.miCollapseAll, "miCollapseAll");
            this.miCollapseAll.Id = 5;
            this.miCollapseAll.Name = "miCollapseAll";
            this.miCollapseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miCollapseAll_ItemClick);
            // 
            // miRestartServer
            // 
            resources.ApplyResources(this.miRestartServer, "miRestartServer");
            this.miRestartServer.Id = 6;
            this.miRestartServer.Name = "miRestartServer";
            this.miRestartServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miRestartServer_ItemClick);
            // 
            // miRemoteConnection
            // 
            resources.ApplyResources(this.miRemoteConnection, "miRemoteConnection");
            this.miRemoteConnection.Id = 8;
            this.miRemoteConnection.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miRemoteDesktop),
            new DevExpress.XtraBars.LinkPersistInfo(this.miExecuteVNCViewer),
            new DevExpress.XtraBars.LinkPersistInfo(this.miVNC)});
            this.miRemoteConnection.Name = "miRemoteConnection";
            // 
            // miRemoteDesktop
            // 
            resources.ApplyResources(this.miRemoteDesktop, "miRemoteDesktop");
            this.miRemoteDesktop.Id = 16;
            this.miRemoteDesktop.Name = "miRemoteDesktop";
            this.miRemoteDesktop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miRemoteDesktop_ItemClick);
            // 
            // miExecuteVNCViewer
            // 
            resources.ApplyResources(this.miExecuteVNCViewer, "miExecuteVNCViewer");
            this.miExecuteVNCViewer.Id = 17;
            this.miExecuteVNCViewer.Name = "miExecuteVNCViewer";
            this.miExecuteVNCViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miExecuteVNCViewer_ItemClick);
            // 
            // miVNC
            // 
            resources.ApplyResources(this.miVNC, "miVNC");
            this.miVNC.Id = 18;
            this.miVNC.Name = "miVNC";
            this.miVNC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miVNC_ItemClick);
            // 
            // miChangeStatus
            // 
            resources.ApplyResources(this.miChangeStatus, "miChangeStatus");
            this.miChangeStatus.Id = 9;
            this.miChangeStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miStatusNone),
            new DevExpress.XtraBars.LinkPersistInfo(this.miStatusInstalling),
            new DevExpress.XtraBars.LinkPersistInfo(this.miStatusRecovering)});
            this.miChangeStatus.Name = "miChangeStatus";
            // 
            // miStatusNone
            // 
            resources.ApplyResources(this.miStatusNone, "miStatusNone");
            this.miStatusNone.Id = 19;
            this.miStatusNone.ImageIndex = 7;
            this.miStatusNone.Name = "miStatusNone";
            this.miStatusNone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miStatusNone_ItemClick);
            // 
            // miStatusInstalling
            // 
            resources.ApplyResources(this.miStatusInstalling, "miStatusInstalling");
            this.miStatusInstalling.Id = 20;
            this.miStatusInstalling.ImageIndex = 4;
            this.miStatusInstalling.Name = "miStatusInstalling";
            this.miStatusInstalling.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miStatusInstalling_ItemClick);
            // 
            // miStatusRecovering
            // 
            resources.ApplyResources(this.miStatusRecovering, "miStatusRecovering");
            this.miStatusRecovering.Id = 21;
            this.miStatusRecovering.ImageIndex = 5;
            this.miStatusRecovering.Name = "miStatusRecovering";
            this.miStatusRecovering.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miStatusRecovering_ItemClick);
            // 
            // miRestart
            // 
            resources.ApplyResources(this.miRestart, "miRestart");
            this.miRestart.Id = 10;
            this.miRestart.Name = "miRestart";
            this.miRestart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miRestart_ItemClick);
            // 
            // miReconnect
            // 
            resources.ApplyResources(this.miReconnect, "miReconnect");
            this.miReconnect.Id = 11;
            this.miReconnect.Name = "miReconnect";
            this.miReconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miReconnect_ItemClick);
            // 
            // miWebSite
            // 
            resources.ApplyResources(this.miWebSite, "miWebSite");
            this.miWebSite.Id = 12;
            this.miWebSite.Name = "miWebSite";
            this.miWebSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miWebSite_ItemClick);
            // 
            // miCheckPing
            // 
            resources.ApplyResources(this.miCheckPing, "miCheckPing");
            this.miCheckPing.Id = 13;
            this.miCheckPing.Name = "miCheckPing";
            this.miCheckPing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miCheckPing_ItemClick);
            // 
            // miCopy
            // 
            resources.ApplyResources(this.miCopy, "miCopy");
            this.miCopy.Id = 14;
            this.miCopy.Name = "miCopy";
            this.miCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miCopy_ItemClick);
            // 
            // miUpdateStatus
            // 
            resources.ApplyResources(this.miUpdateStatus, "miUpdateStatus");
            this.miUpdateStatus.Id = 15;
            this.miUpdateStatus.Name = "miUpdateStatus";
            this.miUpdateStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miUpdateStatus_ItemClick);
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroup1;
            this.navBarControl1.Appearance.Background.BackColor = ((System.Drawing.Color)(resources.GetObject("navBarControl1.Appearance.Background.BackColor")));
            this.navBarControl1.Appearance.Background.Options.UseBackColor = true;
            this.navBarControl1.Appearance.GroupHeader.BackColor = ((System.Drawing.Color)(resources.GetObject("navBarControl1.Appearance.GroupHeader.BackColor")));
            this.navBarControl1.Appearance.GroupHeader.BackColor2 = ((System.Drawing.Color)(resources.GetObject("navBarControl1.Appearance.GroupHeader.BackColor2")));
            this.navBarControl1.Appearance.GroupHeader.Options.UseBackColor = true;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer2);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl1.LargeImages = this.imageCollection2;
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth1")));
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl1.OptionsNavPane.ShowSplitter = false;
            this.navBarControl1.SmallImages = this.imageCollection1;
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer2;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Small;
            this.navBarGroup1.GroupClientHeight = 216;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer2
            // 
            this.navBarGroupControlContainer2.Controls.Add(this.navBarControl2);
            this.navBarGroupControlContainer2.Name = "navBarGroupControlContainer2";
            resources.ApplyResources(this.navBarGroupControlContainer2, "navBarGroupControlContainer2");
            this.toolTipController1.SetToolTipIconType(this.navBarGroupControlContainer2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("navBarGroupControlContainer2.ToolTipIconType"))));
            // 
            // navBarControl2
            // 
            this.navBarControl2.ActiveGroup = this.navBarGroup2;
            this.navBarControl2.ContentButtonHint = null;
            this.navBarControl2.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl2.Controls.Add(this.navBarGroupControlContainer3);
            this.navBarControl2.Controls.Add(this.navBarGroupControlContainer4);
            resources.ApplyResources(this.navBarControl2, "navBarControl2");
            this.navBarControl2.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup2,
            this.navBarGroup3,
            this.navBarGroup4});
            this.navBarControl2.LargeImages = this.imageCollection2;
            this.navBarControl2.Name = "navBarControl2";
            this.navBarControl2.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl2.View = new DevExpress.XtraNavBar.ViewInfo.SkinExplorerBarViewInfoRegistrator();
            // 
            // navBarGroup2
            // 
            resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
            this.navBarGroup2.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupClientHeight = 157;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup2.Name = "navBarGroup2";
            this.navBarGroup2.CalcGroupClientHeight += new DevExpress.XtraNavBar.NavBarCalcGroupClientHeightEventHandler(this.navBarGroup2_CalcGroupClientHeight);
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.treeConnectionFailures);
            this.navBarGroupControlContainer1.Controls.Add(this.connMemoEdit);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            this.toolTipController1.SetToolTipIconType(this.navBarGroupControlContainer1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("navBarGroupControlContainer1.ToolTipIconType"))));
            // 
            // treeConnectionFailures
            // 
            this.treeConnectionFailures.AllowCopyByDragDrop = false;
            this.treeConnectionFailures.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeConnectionFailures.CheckboxColumn = null;
            this.treeConnectionFailures.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colConnectionFailDisplayText,
            this.colConnStatusFlag});
            resources.ApplyResources(this.treeConnectionFailures, "treeConnectionFailures");
            this.treeConnectionFailures.Name = "treeConnectionFailures";
            this.treeConnectionFailures.OptionsBehavior.AutoSelectAllInEditor = false;
            this.treeConnectionFailures.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treeConnectionFailures.OptionsBehavior.Editable = false;
            this.treeConnectionFailures.OptionsBehavior.ImmediateEditor = false;
            this.treeConnectionFailures.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeConnectionFailures.OptionsBehavior.ResizeNodes = false;
            this.treeConnectionFailures.OptionsMenu.EnableColumnMenu = false;
            this.treeConnectionFailures.OptionsMenu.EnableFooterMenu = false;
            this.treeConnectionFailures.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeConnectionFailures.OptionsView.ShowColumns = false;
            this.treeConnectionFailures.OptionsView.ShowFocusedFrame = false;
            this.treeConnectionFailures.OptionsView.ShowHorzLines = false;
            this.treeConnectionFailures.OptionsView.ShowIndicator = false;
            this.treeConnectionFailures.OptionsView.ShowRoot = false;
            this.treeConnectionFailures.OptionsView.ShowVertLines = false;
            this.treeConnectionFailures.PopupHandler = null;
            this.treeConnectionFailures.PopupMenu = null;
            this.treeConnectionFailures.ReadOnly = false;
            this.treeConnectionFailures.UseCustomCellDrawing = false;
            this.treeConnectionFailures.UseDefaultImage = true;
            this.treeConnectionFailures.UsePreFocus = false;
            this.treeConnectionFailures.UseToolTipData = true;
            this.treeConnectionFailures.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeConnectionFailures.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeConnectionFailures_CustomDrawNodeCell);
            this.treeConnectionFailures.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeConnectionFailures_FocusedNodeChanged);
            this.treeConnectionFailures.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.treeConnectionFailures_VirtualTreeGetChildNodes);
            this.treeConnectionFailures.NodeDoubleClicked += new DevExpress.XtraTreeList.NodeEventHandler(this.treeConnectionFailures_NodeDoubleClicked);
            // 
            // colConnectionFailDisplayText
            // 
            resources.ApplyResources(this.colConnectionFailDisplayText, "colConnectionFailDisplayText");
            this.colConnectionFailDisplayText.FieldName = "DisplayText";
            this.colConnectionFailDisplayText.Name = "colConnectionFailDisplayText";
            // 
            // colConnStatusFlag
            // 
            resources.ApplyResources(this.colConnStatusFlag, "colConnStatusFlag");
            this.colConnStatusFlag.FieldName = "DeviceStatus";
            this.colConnStatusFlag.Name = "colConnStatusFlag";
            this.colConnStatusFlag.OptionsColumn.AllowMove = false;
            this.colConnStatusFlag.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colConnStatusFlag.OptionsColumn.AllowSize = false;
            this.colConnStatusFlag.OptionsColumn.FixedWidth = true;
            // 
            // connMemoEdit
            // 
            resources.ApplyResources(this.connMemoEdit, "connMemoEdit");
            this.connMemoEdit.Name = "connMemoEdit";
            this.connMemoEdit.Properties.ReadOnly = true;
            // 
            // navBarGroupControlContainer3
            // 
            this.navBarGroupControlContainer3.Controls.Add(this.treeRecordingFailures);
            this.navBarGroupControlContainer3.Controls.Add(this.recordingMemoEdit);
            this.navBarGroupControlContainer3.Name = "navBarGroupControlContainer3";
            resources.ApplyResources(this.navBarGroupControlContainer3, "navBarGroupControlContainer3");
            this.toolTipController1.SetToolTipIconType(this.navBarGroupControlContainer3, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("navBarGroupControlContainer3.ToolTipIconType"))));
            // 
            // treeRecordingFailures
            // 
            this.treeRecordingFailures.AllowCopyByDragDrop = false;
            this.treeRecordingFailures.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeRecordingFailures.CheckboxColumn = null;
            this.treeRecordingFailures.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colRecordingFailDisplayText,
            this.colRecStatusFlag});
            resources.ApplyResources(this.treeRecordingFailures, "treeRecordingFailures");
            this.treeRecordingFailures.Name = "treeRecordingFailures";
            this.treeRecordingFailures.OptionsBehavior.AutoSelectAllInEditor = false;
            this.treeRecordingFailures.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treeRecordingFailures.OptionsBehavior.Editable = false;
            this.treeRecordingFailures.OptionsBehavior.ImmediateEditor = false;
            this.treeRecordingFailures.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeRecordingFailures.OptionsBehavior.ResizeNodes = false;
            this.treeRecordingFailures.OptionsMenu.EnableColumnMenu = false;
            this.treeRecordingFailures.OptionsMenu.EnableFooterMenu = false;
            this.treeRecordingFailures.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeRecordingFailures.OptionsView.ShowColumns = false;
            this.treeRecordingFailures.OptionsView.ShowFocusedFrame = false;
            this.treeRecordingFailures.OptionsView.ShowHorzLines = false;
            this.treeRecordingFailures.OptionsView.ShowIndicator = false;
            this.treeRecordingFailures.OptionsView.ShowRoot = false;
            this.treeRecordingFailures.OptionsView.ShowVertLines = false;
            this.treeRecordingFailures.PopupHandler = null;
            this.treeRecordingFailures.PopupMenu = null;
            this.treeRecordingFailures.ReadOnly = false;
            this.treeRecordingFailures.ToolTipController = this.toolTipController1;
            this.treeRecordingFailures.UseCustomCellDrawing = false;
            this.treeRecordingFailures.UseDefaultImage = true;
            this.treeRecordingFailures.UsePreFocus = false;
            this.treeRecordingFailures.UseToolTipData = true;
            this.treeRecordingFailures.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeRecordingFailures.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeRecordingFailures_MouseMove);
            this.treeRecordingFailures.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeRecordingFailures_CustomDrawNodeCell);
            this.treeRecordingFailures.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeRecordingFailures_FocusedNodeChanged);
            this.treeRecordingFailures.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.treeRecordingFailures_VirtualTreeGetChildNodes);
            this.treeRecordingFailures.NodeDoubleClicked += new DevExpress.XtraTreeList.NodeEventHandler(this.treeRecordingFailures_NodeDoubleClicked);
            // 
            // colRecordingFailDisplayText
            // 
            resources.ApplyResources(this.colRecordingFailDisplayText, "colRecordingFailDisplayText");
            this.colRecordingFailDisplayText.FieldName = "DisplayText";
            this.colRecordingFailDisplayText.Name = "colRecordingFailDisplayText";
            // 
            // colRecStatusFlag
            // 
            resources.ApplyResources(this.colRecStatusFlag, "colRecStatusFlag");
            this.colRecStatusFlag.FieldName = "DeviceStatus";
            this.colRecStatusFlag.Name = "colRecStatusFlag";
            this.colRecStatusFlag.OptionsColumn.AllowMove = false;
            this.colRecStatusFlag.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colRecStatusFlag.OptionsColumn.AllowSize = false;
            this.colRecStatusFlag.OptionsColumn.FixedWidth = true;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            this.toolTipController1.SetToolTipIconType(this.splitterControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("splitterControl1.ToolTipIconType"))));
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.treeDevice, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel4, 0, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            this.toolTipController1.SetToolTipIconType(this.teldaliaTableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("teldaliaTableLayoutPanel1.ToolTipIconType"))));
            // 
            // treeDevice
            // 
            this.treeDevice.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.treeDevice, "treeDevice");
            this.treeDevice.CheckboxColumn = null;
            this.treeDevice.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDeviceName,
            this.colFailure,
            this.colStatusFlag,
            this.colModelName,
            this.colDeviceCode,
            this.colAddress,
            this.colPort,
            this.colSearchPort,
            this.colCameraCount,
            this.colDescription,
            this.colLogUpdatedTime,
            this.colRecordMethod,
            this.colRecordStartTime,
            this.colRecordEndTime,
            this.colRecordFps,
            this.colRecordBps,
            this.colRecordResolution,
            this.colRecordCodec,
            this.colRecordingDays,
            this.colDateTimeInstalled,
            this.colDateTimeOpened,
            this.colVersion});
            this.treeDevice.MenuManager = this.barManager1;
            this.treeDevice.Name = "treeDevice";
            this.treeDevice.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeDevice.OptionsBehavior.AutoChangeParent = false;
            this.treeDevice.OptionsBehavior.AutoNodeHeight = false;
            this.treeDevice.OptionsBehavior.AutoSelectAllInEditor = false;
            this.treeDevice.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treeDevice.OptionsBehavior.Editable = false;
            this.treeDevice.OptionsBehavior.ImmediateEditor = false;
            this.treeDevice.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeDevice.OptionsBehavior.ResizeNodes = false;
            this.treeDevice.OptionsMenu.EnableFooterMenu = false;
            this.treeDevice.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeDevice.OptionsSelection.MultiSelect = true;
            this.treeDevice.OptionsView.ShowFocusedFrame = false;
            this.treeDevice.OptionsView.ShowIndicator = false;
            this.treeDevice.PopupHandler = null;
            this.treeDevice.PopupMenu = this.popupMenu1;
            this.treeDevice.ReadOnly = false;
            this.treeDevice.ToolTipController = this.toolTipController1;
            this.treeDevice.UseCustomCellDrawing = false;
            this.treeDevice.UseDefaultImage = true;
            this.treeDevice.UsePreFocus = false;
            this.treeDevice.UseToolTipData = false;
            this.treeDevice.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeDevice.QueryNodeSelectImage += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeImageEventHandler(this.treeDevice_QueryNodeSelectImage);
            this.treeDevice.QueryNodeConnectionStateImage += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeImageEventHandler(this.treeDevice_QueryNodeConnectionStateImage);
            this.treeDevice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeDevice_MouseClick);
            this.treeDevice.VirtualTreeGetCustomCellValue += new System.EventHandler<Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomCellValueInfo>(this.treeDevice_VirtualTreeGetCustomCellValue);
            this.treeDevice.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeDevice_CustomDrawNodeCell);
            this.treeDevice.SelectionChanged += new System.EventHandler(this.treeDevice_SelectionChanged);
            this.treeDevice.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeDevice_FocusedNodeChanged);
            this.treeDevice.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.treeDevice_VirtualTreeGetChildNodes);
            this.treeDevice.NodeDoubleClicked += new DevExpress.XtraTreeList.NodeEventHandler(this.treeDevice_NodeDoubleClicked);
            this.treeDevice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeDevice_KeyDown);
            // 
            // colDeviceName
            // 
            this.colDeviceName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceName.AppearanceHeader.Font")));
            this.colDeviceName.AppearanceHeader.Options.UseFont = true;
            this.colDeviceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDeviceName, "colDeviceName");
            this.colDeviceName.FieldName = "DisplayText";
            this.colDeviceName.Name = "colDeviceName";
            this.colDeviceName.OptionsColumn.AllowMove = false;
            this.colDeviceName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colFailure
            // 
            this.colFailure.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailure.AppearanceHeader.Font")));
            this.colFailure.AppearanceHeader.Options.UseFont = true;
            this.colFailure.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailure.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFailure, "colFailure");
            this.colFailure.FieldName = "FailureText";
            this.colFailure.Name = "colFailure";
            this.colFailure.OptionsColumn.AllowMove = false;
            this.colFailure.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailure.OptionsColumn.AllowSize = false;
            this.colFailure.OptionsColumn.AllowSort = false;
            this.colFailure.OptionsColumn.FixedWidth = true;
            // 
            // colStatusFlag
            // 
            this.colStatusFlag.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colStatusFlag.AppearanceHeader.Font")));
            this.colStatusFlag.AppearanceHeader.Options.UseFont = true;
            this.colStatusFlag.AppearanceHeader.Options.UseTextOptions = true;
            this.colStatusFlag.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colStatusFlag, "colStatusFlag");
            this.colStatusFlag.FieldName = "DeviceStatus";
            this.colStatusFlag.Name = "colStatusFlag";
            this.colStatusFlag.OptionsColumn.AllowMove = false;
            this.colStatusFlag.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colStatusFlag.OptionsColumn.AllowSize = false;
            this.colStatusFlag.OptionsColumn.FixedWidth = true;
            // 
            // colModelName
            // 
            this.colModelName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colModelName.AppearanceHeader.Font")));
            this.colModelName.AppearanceHeader.Options.UseFont = true;
            this.colModelName.AppearanceHeader.Options.UseTextOptions = true;
            this.colModelName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colModelName, "colModelName");
            this.colModelName.FieldName = "NetDeviceModelName";
            this.colModelName.Name = "colModelName";
            // 
            // colDeviceCode
            // 
            this.colDeviceCode.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDeviceCode.AppearanceHeader.Font")));
            this.colDeviceCode.AppearanceHeader.Options.UseFont = true;
            this.colDeviceCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeviceCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDeviceCode, "colDeviceCode");
            this.colDeviceCode.FieldName = "DeviceCode";
            this.colDeviceCode.Name = "colDeviceCode";
            // 
            // colAddress
            // 
            this.colAddress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAddress.AppearanceHeader.Font")));
            this.colAddress.AppearanceHeader.Options.UseFont = true;
            this.colAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            // 
            // colPort
            // 
            this.colPort.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colPort.AppearanceHeader.Font")));
            this.colPort.AppearanceHeader.Options.UseFont = true;
            this.colPort.AppearanceHeader.Options.UseTextOptions = true;
            this.colPort.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colPort, "colPort");
            this.colPort.FieldName = "NetPort";
            this.colPort.Name = "colPort";
            this.colPort.OptionsColumn.FixedWidth = true;
            // 
            // colSearchPort
            // 
            this.colSearchPort.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colSearchPort.AppearanceHeader.Font")));
            this.colSearchPort.AppearanceHeader.Options.UseFont = true;
            this.colSearchPort.AppearanceHeader.Options.UseTextOptions = true;
            this.colSearchPort.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colSearchPort, "colSearchPort");
            this.colSearchPort.FieldName = "SearchPort";
            this.colSearchPort.Name = "colSearchPort";
            this.colSearchPort.OptionsColumn.FixedWidth = true;
            // 
            // colCameraCount
            // 
            this.colCameraCount.AppearanceCell.Options.UseTextOptions = true;
            this.colCameraCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCameraCount.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colCameraCount.AppearanceHeader.Font")));
            this.colCameraCount.AppearanceHeader.Options.UseFont = true;
            this.colCameraCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colCameraCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colCameraCount, "colCameraCount");
            this.colCameraCount.FieldName = "VirtualMaxCameraCount";
            this.colCameraCount.Name = "colCameraCount";
            this.colCameraCount.OptionsColumn.FixedWidth = true;
            this.colCameraCount.Tag = "Virtual";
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
            // colLogUpdatedTime
            // 
            this.colLogUpdatedTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colLogUpdatedTime.AppearanceHeader.Font")));
            this.colLogUpdatedTime.AppearanceHeader.Options.UseFont = true;
            this.colLogUpdatedTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colLogUpdatedTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLogUpdatedTime, "colLogUpdatedTime");
            this.colLogUpdatedTime.FieldName = "VirtualLastLogFileTime";
            this.colLogUpdatedTime.Name = "colLogUpdatedTime";
            this.colLogUpdatedTime.Tag = "Virtual";
            // 
            // colRecordMethod
            // 
            this.colRecordMethod.AppearanceCell.Options.UseTextOptions = true;
            this.colRecordMethod.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRecordMethod.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordMethod.AppearanceHeader.Font")));
            this.colRecordMethod.AppearanceHeader.Options.UseFont = true;
            this.colRecordMethod.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordMethod.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordMethod, "colRecordMethod");
            this.colRecordMethod.FieldName = "VirtualRecordMethod";
            this.colRecordMethod.Name = "colRecordMethod";
            this.colRecordMethod.Tag = "Virtual";
            // 
            // colRecordStartTime
            // 
            this.colRecordStartTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordStartTime.AppearanceHeader.Font")));
            this.colRecordStartTime.AppearanceHeader.Options.UseFont = true;
            this.colRecordStartTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordStartTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordStartTime, "colRecordStartTime");
            this.colRecordStartTime.FieldName = "LocalRecordStartTimeText";
            this.colRecordStartTime.Name = "colRecordStartTime";
            this.colRecordStartTime.Tag = "Comparison";
            // 
            // colRecordEndTime
            // 
            this.colRecordEndTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordEndTime.AppearanceHeader.Font")));
            this.colRecordEndTime.AppearanceHeader.Options.UseFont = true;
            this.colRecordEndTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordEndTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordEndTime, "colRecordEndTime");
            this.colRecordEndTime.FieldName = "LocalRecordEndTimeText";
            this.colRecordEndTime.Name = "colRecordEndTime";
            this.colRecordEndTime.Tag = "Comparison";
            // 
            // colRecordFps
            // 
            this.colRecordFps.AppearanceCell.Options.UseTextOptions = true;
            this.colRecordFps.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRecordFps.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordFps.AppearanceHeader.Font")));
            this.colRecordFps.AppearanceHeader.Options.UseFont = true;
            this.colRecordFps.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordFps.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordFps, "colRecordFps");
            this.colRecordFps.FieldName = "VirtualRecordFps";
            this.colRecordFps.Name = "colRecordFps";
            this.colRecordFps.Tag = "Virtual";
            // 
            // colRecordBps
            // 
            this.colRecordBps.AppearanceCell.Options.UseTextOptions = true;
            this.colRecordBps.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRecordBps.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordBps.AppearanceHeader.Font")));
            this.colRecordBps.AppearanceHeader.Options.UseFont = true;
            this.colRecordBps.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordBps.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordBps, "colRecordBps");
            this.colRecordBps.FieldName = "VirtualRecordBps";
            this.colRecordBps.Name = "colRecordBps";
            this.colRecordBps.Tag = "Virtual";
            // 
            // colRecordResolution
            // 
            this.colRecordResolution.AppearanceCell.Options.UseTextOptions = true;
            this.colRecordResolution.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRecordResolution.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordResolution.AppearanceHeader.Font")));
            this.colRecordResolution.AppearanceHeader.Options.UseFont = true;
            this.colRecordResolution.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordResolution.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordResolution, "colRecordResolution");
            this.colRecordResolution.FieldName = "RecordResolution";
            this.colRecordResolution.Name = "colRecordResolution";
            // 
            // colRecordCodec
            // 
            this.colRecordCodec.AppearanceCell.Options.UseTextOptions = true;
            this.colRecordCodec.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRecordCodec.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordCodec.AppearanceHeader.Font")));
            this.colRecordCodec.AppearanceHeader.Options.UseFont = true;
            this.colRecordCodec.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordCodec.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordCodec, "colRecordCodec");
            this.colRecordCodec.FieldName = "RecordCodecName";
            this.colRecordCodec.Name = "colRecordCodec";
            // 
            // colRecordingDays
            // 
            this.colRecordingDays.AppearanceCell.Options.UseTextOptions = true;
            this.colRecordingDays.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRecordingDays.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colRecordingDays.AppearanceHeader.Font")));
            this.colRecordingDays.AppearanceHeader.Options.UseFont = true;
            this.colRecordingDays.AppearanceHeader.Options.UseTextOptions = true;
            this.colRecordingDays.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colRecordingDays, "colRecordingDays");
            this.colRecordingDays.FieldName = "VirtualRecordingDays";
            this.colRecordingDays.Name = "colRecordingDays";
            this.colRecordingDays.Tag = "Virtual";
            // 
            // colDateTimeInstalled
            // 
            this.colDateTimeInstalled.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDateTimeInstalled.AppearanceHeader.Font")));
            this.colDateTimeInstalled.AppearanceHeader.Options.UseFont = true;
            this.colDateTimeInstalled.AppearanceHeader.Options.UseTextOptions = true;
            this.colDateTimeInstalled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDateTimeInstalled, "colDateTimeInstalled");
            this.colDateTimeInstalled.FieldName = "LocalDateInstalledText";
            this.colDateTimeInstalled.Name = "colDateTimeInstalled";
            this.colDateTimeInstalled.Tag = "Comparison";
            // 
            // colDateTimeOpened
            // 
            this.colDateTimeOpened.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colDateTimeOpened.AppearanceHeader.Font")));
            this.colDateTimeOpened.AppearanceHeader.Options.UseFont = true;
            this.colDateTimeOpened.AppearanceHeader.Options.UseTextOptions = true;
            this.colDateTimeOpened.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDateTimeOpened, "colDateTimeOpened");
            this.colDateTimeOpened.FieldName = "LocalDateTimeOpenedText";
            this.colDateTimeOpened.Name = "colDateTimeOpened";
            // 
            // colVersion
            // 
            this.colVersion.AppearanceCell.Options.UseTextOptions = true;
            this.colVersion.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colVersion.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colVersion.AppearanceHeader.Font")));
            this.colVersion.AppearanceHeader.Options.UseFont = true;
            this.colVersion.AppearanceHeader.Options.UseTextOptions = true;
            this.colVersion.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colVersion, "colVersion");
            this.colVersion.FieldName = "Version";
            this.colVersion.Name = "colVersion";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miServerList, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miExpandAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miCollapseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.miRestartServer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miRemoteConnection),
            new DevExpress.XtraBars.LinkPersistInfo(this.miChangeStatus, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miRestart),
            new DevExpress.XtraBars.LinkPersistInfo(this.miReconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.miWebSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.miCheckPing),
            new DevExpress.XtraBars.LinkPersistInfo(this.miCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.miUpdateStatus)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // teldaliaTableLayoutPanel4
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel4, "teldaliaTableLayoutPanel4");
            this.teldaliaTableLayoutPanel4.Controls.Add(this.lblSelectedItems, 2, 0);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.pageFindFilter1, 1, 0);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.buttonEdit1, 0, 0);
            this.teldaliaTableLayoutPanel4.Name = "teldaliaTableLayoutPanel4";
            // 
            // lblSelectedItems
            // 
            resources.ApplyResources(this.lblSelectedItems, "lblSelectedItems");
            this.lblSelectedItems.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSelectedItems.AutoEllipsis = true;
            this.lblSelectedItems.Name = "lblSelectedItems";
            // 
            // pageFindFilter1
            // 
            resources.ApplyResources(this.pageFindFilter1, "pageFindFilter1");
            this.pageFindFilter1.Name = "pageFindFilter1";
            this.pageFindFilter1.TreeList = null;
            this.pageFindFilter1.UseExtensionFilter = true;
            this.toolTipController1.SetToolTipIconType(this.pageFindFilter1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pageFindFilter1.ToolTipIconType"))));
            this.pageFindFilter1.QueryPopupDropDown += new System.EventHandler<System.ComponentModel.CancelEventArgs>(this.pageFindFilter1_QueryPopupDropDown);
            this.pageFindFilter1.QueryDropDownItems += new System.EventHandler<Teldalia.Client.Shared.Pages.DropDownItemsEventArgs>(this.pageFindFilter1_QueryDropDownItems);
            // 
            // buttonEdit1
            // 
            resources.ApplyResources(this.buttonEdit1, "buttonEdit1");
            this.buttonEdit1.MenuManager = this.barManager1;
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit1.Properties.Buttons"))), resources.GetString("buttonEdit1.Properties.Buttons1"), ((int)(resources.GetObject("buttonEdit1.Properties.Buttons2"))), ((bool)(resources.GetObject("buttonEdit1.Properties.Buttons3"))), ((bool)(resources.GetObject("buttonEdit1.Properties.Buttons4"))), ((bool)(resources.GetObject("buttonEdit1.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEdit1.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("buttonEdit1.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("buttonEdit1.Properties.Buttons8")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit1.Properties.Buttons9"))), resources.GetString("buttonEdit1.Properties.Buttons10"), ((int)(resources.GetObject("buttonEdit1.Properties.Buttons11"))), ((bool)(resources.GetObject("buttonEdit1.Properties.Buttons12"))), ((bool)(resources.GetObject("buttonEdit1.Properties.Buttons13"))), ((bool)(resources.GetObject("buttonEdit1.Properties.Buttons14"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("buttonEdit1.Properties.Buttons15"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("buttonEdit1.Properties.Buttons16"), null, null, ((bool)(resources.GetObject("buttonEdit1.Properties.Buttons17"))))});
            this.buttonEdit1.Properties.ReadOnly = true;
            this.buttonEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.buttonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            // 
            // teldaliaTableLayoutPanel2
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.tableLayoutFlags, 3, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.lblLastUpdatedTime, 1, 0);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            this.toolTipController1.SetToolTipIconType(this.teldaliaTableLayoutPanel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("teldaliaTableLayoutPanel2.ToolTipIconType"))));
            // 
            // tableLayoutFlags
            // 
            resources.ApplyResources(this.tableLayoutFlags, "tableLayoutFlags");
            this.tableLayoutFlags.Controls.Add(this.picInstalling, 0, 0);
            this.tableLayoutFlags.Controls.Add(this.lblInstallingDevices, 1, 0);
            this.tableLayoutFlags.Controls.Add(this.lblRecoveringDevices, 3, 0);
            this.tableLayoutFlags.Controls.Add(this.picRecovering, 2, 0);
            this.tableLayoutFlags.Name = "tableLayoutFlags";
            // 
            // picInstalling
            // 
            resources.ApplyResources(this.picInstalling, "picInstalling");
            this.picInstalling.ImageCollection = this.StatusImages;
            this.picInstalling.ImageIndex = 4;
            this.picInstalling.Name = "picInstalling";
            this.picInstalling.Properties.AllowFocused = false;
            this.picInstalling.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picInstalling.Properties.Appearance.BackColor")));
            this.picInstalling.Properties.Appearance.Options.UseBackColor = true;
            this.picInstalling.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picInstalling.Click += new System.EventHandler(this.picInstalling_Click);
            // 
            // lblInstallingDevices
            // 
            resources.ApplyResources(this.lblInstallingDevices, "lblInstallingDevices");
            this.lblInstallingDevices.Name = "lblInstallingDevices";
            // 
            // lblRecoveringDevices
            // 
            resources.ApplyResources(this.lblRecoveringDevices, "lblRecoveringDevices");
            this.lblRecoveringDevices.Name = "lblRecoveringDevices";
            // 
            // picRecovering
            // 
            resources.ApplyResources(this.picRecovering, "picRecovering");
            this.picRecovering.ImageCollection = this.StatusImages;
            this.picRecovering.ImageIndex = 5;
            this.picRecovering.Name = "picRecovering";
            this.picRecovering.Properties.AllowFocused = false;
            this.picRecovering.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picRecovering.Properties.Appearance.BackColor")));
            this.picRecovering.Properties.Appearance.Options.UseBackColor = true;
            this.picRecovering.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picRecovering.Click += new System.EventHandler(this.picRecovering_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lblLastUpdatedTime
            // 
            resources.ApplyResources(this.lblLastUpdatedTime, "lblLastUpdatedTime");
            this.lblLastUpdatedTime.Name = "lblLastUpdatedTime";
            // 
            // navBarGroupControlContainer4
            // 
            this.navBarGroupControlContainer4.Controls.Add(this.treeEtcFailures);
            this.navBarGroupControlContainer4.Controls.Add(this.etcMemoEdit);
            this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
            resources.ApplyResources(this.navBarGroupControlContainer4, "navBarGroupControlContainer4");
            // 
            // treeEtcFailures
            // 
            this.treeEtcFailures.AllowCopyByDragDrop = false;
            this.treeEtcFailures.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeEtcFailures.CheckboxColumn = null;
            this.treeEtcFailures.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            resources.ApplyResources(this.treeEtcFailures, "treeEtcFailures");
            this.treeEtcFailures.Name = "treeEtcFailures";
            this.treeEtcFailures.OptionsBehavior.AutoSelectAllInEditor = false;
            this.treeEtcFailures.OptionsBehavior.CloseEditorOnLostFocus = false;
            this.treeEtcFailures.OptionsBehavior.Editable = false;
            this.treeEtcFailures.OptionsBehavior.ImmediateEditor = false;
            this.treeEtcFailures.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeEtcFailures.OptionsBehavior.ResizeNodes = false;
            this.treeEtcFailures.OptionsMenu.EnableColumnMenu = false;
            this.treeEtcFailures.OptionsMenu.EnableFooterMenu = false;
            this.treeEtcFailures.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeEtcFailures.OptionsView.ShowColumns = false;
            this.treeEtcFailures.OptionsView.ShowFocusedFrame = false;
            this.treeEtcFailures.OptionsView.ShowHorzLines = false;
            this.treeEtcFailures.OptionsView.ShowIndicator = false;
            this.treeEtcFailures.OptionsView.ShowRoot = false;
            this.treeEtcFailures.OptionsView.ShowVertLines = false;
            this.treeEtcFailures.PopupHandler = null;
            this.treeEtcFailures.PopupMenu = null;
            this.treeEtcFailures.ReadOnly = false;
            this.treeEtcFailures.ToolTipController = this.toolTipController1;
            this.treeEtcFailures.UseCustomCellDrawing = false;
            this.treeEtcFailures.UseDefaultImage = true;
            this.treeEtcFailures.UsePreFocus = false;
            this.treeEtcFailures.UseToolTipData = true;
            this.treeEtcFailures.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeEtcFailures.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeEtcFailures_CustomDrawNodeCell);
            this.treeEtcFailures.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeEtcFailures_FocusedNodeChanged);
            this.treeEtcFailures.VirtualTreeGetChildNodes += new DevExpress.XtraTreeList.VirtualTreeGetChildNodesEventHandler(this.treeEtcFailures_VirtualTreeGetChildNodes);
            this.treeEtcFailures.NodeDoubleClicked += new DevExpress.XtraTreeList.NodeEventHandler(this.treeEtcFailures_NodeDoubleClicked);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "DeviceStatus";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            this.treeListColumn2.OptionsColumn.FixedWidth = true;
            // 
            // etcMemoEdit
            // 
            resources.ApplyResources(this.etcMemoEdit, "etcMemoEdit");
            this.etcMemoEdit.Name = "etcMemoEdit";
            this.etcMemoEdit.Properties.ReadOnly = true;
            // 
            // panListStatus
            // 
            this.panListStatus.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panListStatus.Controls.Add(this.teldaliaTableLayoutPanel3);
            this.panListStatus.Controls.Add(this.teldaliaTableLayoutPanel2);
            resources.ApplyResources(this.panListStatus, "panListStatus");
            this.panListStatus.Name = "panListStatus";
            // 
            // teldaliaTableLayoutPanel3
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel3, "teldaliaTableLayoutPanel3");
            this.teldaliaTableLayoutPanel3.Controls.Add(this.tableLayoutFailures, 0, 0);
            this.teldaliaTableLayoutPanel3.Name = "teldaliaTableLayoutPanel3";
            // 
            // tableLayoutFailures
            // 
            resources.ApplyResources(this.tableLayoutFailures, "tableLayoutFailures");
            this.tableLayoutFailures.Controls.Add(this.lblTemperatureFailures, 11, 0);
            this.tableLayoutFailures.Controls.Add(this.picTemperatureFailures, 10, 0);
            this.tableLayoutFailures.Controls.Add(this.lblDiskFailures, 9, 0);
            this.tableLayoutFailures.Controls.Add(this.picDiskFailures, 8, 0);
            this.tableLayoutFailures.Controls.Add(this.lblVideoLossFailures, 7, 0);
            this.tableLayoutFailures.Controls.Add(this.picVideoLossFailures, 6, 0);
            this.tableLayoutFailures.Controls.Add(this.lblRecordingFailures, 5, 0);
            this.tableLayoutFailures.Controls.Add(this.picRecordingFailures, 4, 0);
            this.tableLayoutFailures.Controls.Add(this.lblConnectionFailures, 3, 0);
            this.tableLayoutFailures.Controls.Add(this.picConnectionFailures, 2, 0);
            this.tableLayoutFailures.Controls.Add(this.picNetworkDevices, 0, 0);
            this.tableLayoutFailures.Controls.Add(this.lblNetworkDevices, 1, 0);
            this.tableLayoutFailures.Controls.Add(this.picRecordingWarning, 12, 0);
            this.tableLayoutFailures.Controls.Add(this.lblRecordingWarning, 13, 0);
            this.tableLayoutFailures.Name = "tableLayoutFailures";
            // 
            // lblTemperatureFailures
            // 
            resources.ApplyResources(this.lblTemperatureFailures, "lblTemperatureFailures");
            this.lblTemperatureFailures.Name = "lblTemperatureFailures";
            // 
            // picTemperatureFailures
            // 
            resources.ApplyResources(this.picTemperatureFailures, "picTemperatureFailures");
            this.picTemperatureFailures.ImageCollection = this.StatusImages;
            this.picTemperatureFailures.ImageIndex = 11;
            this.picTemperatureFailures.Name = "picTemperatureFailures";
            this.picTemperatureFailures.Properties.AllowFocused = false;
            this.picTemperatureFailures.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picTemperatureFailures.Properties.Appearance.BackColor")));
            this.picTemperatureFailures.Properties.Appearance.Options.UseBackColor = true;
            this.picTemperatureFailures.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picTemperatureFailures.Click += new System.EventHandler(this.picTemperatureFailures_Click);
            // 
            // lblDiskFailures
            // 
            resources.ApplyResources(this.lblDiskFailures, "lblDiskFailures");
            this.lblDiskFailures.Name = "lblDiskFailures";
            // 
            // picDiskFailures
            // 
            resources.ApplyResources(this.picDiskFailures, "picDiskFailures");
            this.picDiskFailures.ImageCollection = this.StatusImages;
            this.picDiskFailures.ImageIndex = 3;
            this.picDiskFailures.Name = "picDiskFailures";
            this.picDiskFailures.Properties.AllowFocused = false;
            this.picDiskFailures.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picDiskFailures.Properties.Appearance.BackColor")));
            this.picDiskFailures.Properties.Appearance.Options.UseBackColor = true;
            this.picDiskFailures.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picDiskFailures.Click += new System.EventHandler(this.picDiskFailures_Click);
            // 
            // lblVideoLossFailures
            // 
            resources.ApplyResources(this.lblVideoLossFailures, "lblVideoLossFailures");
            this.lblVideoLossFailures.Name = "lblVideoLossFailures";
            // 
            // picVideoLossFailures
            // 
            resources.ApplyResources(this.picVideoLossFailures, "picVideoLossFailures");
            this.picVideoLossFailures.ImageCollection = this.StatusImages;
            this.picVideoLossFailures.ImageIndex = 13;
            this.picVideoLossFailures.Name = "picVideoLossFailures";
            this.picVideoLossFailures.Properties.AllowFocused = false;
            this.picVideoLossFailures.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picVideoLossFailures.Properties.Appearance.BackColor")));
            this.picVideoLossFailures.Properties.Appearance.Options.UseBackColor = true;
            this.picVideoLossFailures.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picVideoLossFailures.Click += new System.EventHandler(this.picVideoLossFailures_Click);
            // 
            // lblRecordingFailures
            // 
            resources.ApplyResources(this.lblRecordingFailures, "lblRecordingFailures");
            this.lblRecordingFailures.Name = "lblRecordingFailures";
            // 
            // picRecordingFailures
            // 
            resources.ApplyResources(this.picRecordingFailures, "picRecordingFailures");
            this.picRecordingFailures.ImageCollection = this.StatusImages;
            this.picRecordingFailures.ImageIndex = 9;
            this.picRecordingFailures.Name = "picRecordingFailures";
            this.picRecordingFailures.Properties.AllowFocused = false;
            this.picRecordingFailures.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picRecordingFailures.Properties.Appearance.BackColor")));
            this.picRecordingFailures.Properties.Appearance.Options.UseBackColor = true;
            this.picRecordingFailures.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picRecordingFailures.Click += new System.EventHandler(this.picRecordingFailures_Click);
            // 
            // lblConnectionFailures
            // 
            resources.ApplyResources(this.lblConnectionFailures, "lblConnectionFailures");
            this.lblConnectionFailures.Name = "lblConnectionFailures";
            // 
            // picConnectionFailures
            // 
            resources.ApplyResources(this.picConnectionFailures, "picConnectionFailures");
            this.picConnectionFailures.ImageCollection = this.StatusImages;
            this.picConnectionFailures.ImageIndex = 1;
            this.picConnectionFailures.Name = "picConnectionFailures";
            this.picConnectionFailures.Properties.AllowFocused = false;
            this.picConnectionFailures.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picConnectionFailures.Properties.Appearance.BackColor")));
            this.picConnectionFailures.Properties.Appearance.Options.UseBackColor = true;
            this.picConnectionFailures.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picConnectionFailures.Click += new System.EventHandler(this.picConnectionFailures_Click);
            // 
            // picNetworkDevices
            // 
            resources.ApplyResources(this.picNetworkDevices, "picNetworkDevices");
            this.picNetworkDevices.ImageCollection = this.StatusImages;
            this.picNetworkDevices.ImageIndex = 15;
            this.picNetworkDevices.Name = "picNetworkDevices";
            this.picNetworkDevices.Properties.AllowFocused = false;
            this.picNetworkDevices.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picNetworkDevices.Properties.Appearance.BackColor")));
            this.picNetworkDevices.Properties.Appearance.Options.UseBackColor = true;
            this.picNetworkDevices.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picNetworkDevices.Click += new System.EventHandler(this.picNetworkDevices_Click);
            // 
            // lblNetworkDevices
            // 
            resources.ApplyResources(this.lblNetworkDevices, "lblNetworkDevices");
            this.lblNetworkDevices.Name = "lblNetworkDevices";
            // 
            // picRecordingWarning
            // 
            resources.ApplyResources(this.picRecordingWarning, "picRecordingWarning");
            this.picRecordingWarning.ImageCollection = this.StatusImages;
            this.picRecordingWarning.ImageIndex = 16;
            this.picRecordingWarning.Name = "picRecordingWarning";
            this.picRecordingWarning.Properties.AllowFocused = false;
            this.picRecordingWarning.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picRecordingWarning.Properties.Appearance.BackColor")));
            this.picRecordingWarning.Properties.Appearance.Options.UseBackColor = true;
            this.picRecordingWarning.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picRecordingWarning.Click += new System.EventHandler(this.picRecordingWarning_Click);
            // 
            // lblRecordingWarning
            // 
            resources.ApplyResources(this.lblRecordingWarning, "lblRecordingWarning");
            this.lblRecordingWarning.Name = "lblRecordingWarning";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.treeFailures);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // treeFailures
            // 
            this.treeFailures.AllowCopyByDragDrop = false;
            this.treeFailures.CheckboxColumn = null;
            this.treeFailures.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFailureTime,
            this.colFailureDevice,
            this.colFailureStatus,
            this.colFailureLastUser,
            this.colFailureLastUpdated,
            this.colFailureComment,
            this.colFailureButtons});
            resources.ApplyResources(this.treeFailures, "treeFailures");
            this.treeFailures.Name = "treeFailures";
            this.treeFailures.OptionsBehavior.AutoNodeHeight = false;
            this.treeFailures.OptionsBehavior.AutoPopulateColumns = false;
            this.treeFailures.OptionsBehavior.ResizeNodes = false;
            this.treeFailures.OptionsMenu.EnableColumnMenu = false;
            this.treeFailures.OptionsMenu.EnableFooterMenu = false;
            this.treeFailures.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeFailures.OptionsSelection.MultiSelect = true;
            this.treeFailures.OptionsView.ShowRoot = false;
            this.treeFailures.PopupHandler = null;
            this.treeFailures.PopupMenu = null;
            this.treeFailures.ReadOnly = true;
            this.treeFailures.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.treeFailures.UseCustomCellDrawing = false;
            this.treeFailures.UseDefaultImage = true;
            this.treeFailures.UsePreFocus = false;
            this.treeFailures.UseToolTipData = true;
            this.treeFailures.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.treeFailures.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.treeFailures_ValidatingEditor);
            this.treeFailures.QueryNodeSelectImage += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeImageEventHandler(this.treeFailures_QueryNodeSelectImage);
            this.treeFailures.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeFailures_ShowingEditor);
            this.treeFailures.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeFailures_MouseClick);
            this.treeFailures.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeFailures_CustomDrawNodeCell);
            this.treeFailures.NodeDoubleClicked += new DevExpress.XtraTreeList.NodeEventHandler(this.treeFailures_NodeDoubleClicked);
            this.treeFailures.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeFailures_KeyDown);
            // 
            // colFailureTime
            // 
            this.colFailureTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailureTime.AppearanceHeader.Font")));
            this.colFailureTime.AppearanceHeader.Options.UseFont = true;
            this.colFailureTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailureTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFailureTime, "colFailureTime");
            this.colFailureTime.FieldName = "DateTimeFailureString";
            this.colFailureTime.Name = "colFailureTime";
            this.colFailureTime.OptionsColumn.AllowEdit = false;
            this.colFailureTime.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colFailureDevice
            // 
            this.colFailureDevice.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailureDevice.AppearanceHeader.Font")));
            this.colFailureDevice.AppearanceHeader.Options.UseFont = true;
            this.colFailureDevice.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailureDevice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFailureDevice, "colFailureDevice");
            this.colFailureDevice.FieldName = "DeviceName";
            this.colFailureDevice.Name = "colFailureDevice";
            this.colFailureDevice.OptionsColumn.AllowEdit = false;
            this.colFailureDevice.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colFailureStatus
            // 
            this.colFailureStatus.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailureStatus.AppearanceHeader.Font")));
            this.colFailureStatus.AppearanceHeader.Options.UseFont = true;
            this.colFailureStatus.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailureStatus.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFailureStatus, "colFailureStatus");
            this.colFailureStatus.FieldName = "CheckStatusString";
            this.colFailureStatus.Name = "colFailureStatus";
            this.colFailureStatus.OptionsColumn.AllowEdit = false;
            this.colFailureStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colFailureLastUser
            // 
            this.colFailureLastUser.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailureLastUser.AppearanceHeader.Font")));
            this.colFailureLastUser.AppearanceHeader.Options.UseFont = true;
            this.colFailureLastUser.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailureLastUser.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFailureLastUser, "colFailureLastUser");
            this.colFailureLastUser.FieldName = "LastUpdatedUser";
            this.colFailureLastUser.Name = "colFailureLastUser";
            this.colFailureLastUser.OptionsColumn.AllowEdit = false;
            this.colFailureLastUser.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colFailureLastUpdated
            // 
            this.colFailureLastUpdated.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailureLastUpdated.AppearanceHeader.Font")));
            this.colFailureLastUpdated.AppearanceHeader.Options.UseFont = true;
            this.colFailureLastUpdated.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailureLastUpdated.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFailureLastUpdated, "colFailureLastUpdated");
            this.colFailureLastUpdated.FieldName = "LastUpdatedTimeString";
            this.colFailureLastUpdated.Name = "colFailureLastUpdated";
            this.colFailureLastUpdated.OptionsColumn.AllowEdit = false;
            this.colFailureLastUpdated.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colFailureComment
            // 
            this.colFailureComment.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colFailureComment.AppearanceHeader.Font")));
            this.colFailureComment.AppearanceHeader.Options.UseFont = true;
            this.colFailureComment.AppearanceHeader.Options.UseTextOptions = true;
            this.colFailureComment.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colFailureComment, "colFailureComment");
            this.colFailureComment.ColumnEdit = this.repositoryItemTextEdit1;
            this.colFailureComment.FieldName = "LastNotes";
            this.colFailureComment.Name = "colFailureComment";
            this.colFailureComment.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colFailureButtons
            // 
            this.colFailureButtons.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("colFailureButtons.AppearanceCell.Font")));
            this.colFailureButtons.AppearanceCell.Options.UseFont = true;
            this.colFailureButtons.AppearanceCell.Options.UseTextOptions = true;
            this.colFailureButtons.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFailureButtons.AppearanceCell.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            this.colFailureButtons.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.colFailureButtons, "colFailureButtons");
            this.colFailureButtons.FieldName = "Buttons";
            this.colFailureButtons.Name = "colFailureButtons";
            this.colFailureButtons.OptionsColumn.AllowEdit = false;
            this.colFailureButtons.OptionsColumn.AllowMove = false;
            this.colFailureButtons.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFailureButtons.OptionsColumn.AllowSize = false;
            this.colFailureButtons.OptionsColumn.AllowSort = false;
            this.colFailureButtons.OptionsColumn.FixedWidth = true;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.panelControl1.Controls.Add(this.panListStatus);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // recordingMemoEdit
            // 
            resources.ApplyResources(this.recordingMemoEdit, "recordingMemoEdit");
            this.recordingMemoEdit.Name = "recordingMemoEdit";
            this.recordingMemoEdit.Properties.ReadOnly = true;
            // 
            // navBarGroup3
            // 
            resources.ApplyResources(this.navBarGroup3, "navBarGroup3");
            this.navBarGroup3.ControlContainer = this.navBarGroupControlContainer3;
            this.navBarGroup3.Expanded = true;
            this.navBarGroup3.GroupClientHeight = 151;
            this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup3.Name = "navBarGroup3";
            this.navBarGroup3.CalcGroupClientHeight += new DevExpress.XtraNavBar.NavBarCalcGroupClientHeightEventHandler(this.navBarGroup3_CalcGroupClientHeight);
            // 
            // navBarGroup4
            // 
            resources.ApplyResources(this.navBarGroup4, "navBarGroup4");
            this.navBarGroup4.ControlContainer = this.navBarGroupControlContainer4;
            this.navBarGroup4.Expanded = true;
            this.navBarGroup4.GroupClientHeight = 112;
            this.navBarGroup4.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup4.Name = "navBarGroup4";
            this.navBarGroup4.CalcGroupClientHeight += new DevExpress.XtraNavBar.NavBarCalcGroupClientHeightEventHandler(this.navBarGroup4_CalcGroupClientHeight);
            // 
            // imageCollection2
            // 
            resources.ApplyResources(this.imageCollection2, "imageCollection2");
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // dockResourceProvider
            // 
            this.dockResourceProvider.ImageCollection = this.imageCollection1;
            this.dockResourceProvider.ImageList = null;
            resourceImageItem1.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.DeviceLogSearch;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem2.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.DetailInformation;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem3.Icon = Teldalia.SharedResources.SharedResources.Alarm;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Attention;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem5.Icon = Teldalia.SharedResources.SharedResources.Live;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.dockResourceProvider.ResourceImages.Add(resourceImageItem1);
            this.dockResourceProvider.ResourceImages.Add(resourceImageItem2);
            this.dockResourceProvider.ResourceImages.Add(resourceImageItem3);
            this.dockResourceProvider.ResourceImages.Add(resourceImageItem4);
            this.dockResourceProvider.ResourceImages.Add(resourceImageItem5);
            // 
            // navBarResourceProvider
            // 
            this.navBarResourceProvider.ImageCollection = this.imageCollection2;
            this.navBarResourceProvider.ImageList = null;
            resourceImageItem6.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.CameraConnection_Error;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem7.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Disk_Error;
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem8.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Attention;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem9.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Record_Error;
            resourceImageItem9.Image = null;
            resourceImageItem9.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            this.navBarResourceProvider.ResourceImages.Add(resourceImageItem6);
            this.navBarResourceProvider.ResourceImages.Add(resourceImageItem7);
            this.navBarResourceProvider.ResourceImages.Add(resourceImageItem8);
            this.navBarResourceProvider.ResourceImages.Add(resourceImageItem9);
            // 
            // dockToolManager1
            // 
            this.dockToolManager1.DockManager = this.dockManager1;
            this.dockToolManager1.DockPanelAdded += new Teldalia.Client.Shared.Controls.DockToolEventHandler(this.dockToolManager1_DockPanelAdded);
            this.dockToolManager1.DockPanelRemoved += new Teldalia.Client.Shared.Controls.DockToolEventHandler(this.dockToolManager1_DockPanelRemoved);
            // 
            // statusResourceProvider
            // 
            this.statusResourceProvider.ImageCollection = this.StatusImages;
            this.statusResourceProvider.ImageList = null;
            resourceImageItem10.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.CameraConnection_Normal;
            resourceImageItem10.Image = null;
            resourceImageItem10.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem11.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.CameraConnection_Error;
            resourceImageItem11.Image = null;
            resourceImageItem11.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem12.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Disk_Normal;
            resourceImageItem12.Image = null;
            resourceImageItem12.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem13.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Disk_Error;
            resourceImageItem13.Image = null;
            resourceImageItem13.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem14.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Flag_Green;
            resourceImageItem14.Image = null;
            resourceImageItem14.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem15.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Flag_Red;
            resourceImageItem15.Image = null;
            resourceImageItem15.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem16.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Flag_Yellow;
            resourceImageItem16.Image = null;
            resourceImageItem16.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem17.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Flag_None;
            resourceImageItem17.Image = null;
            resourceImageItem17.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem18.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Record_Normal;
            resourceImageItem18.Image = null;
            resourceImageItem18.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem19.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Record_Error;
            resourceImageItem19.Image = null;
            resourceImageItem19.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem20.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Temperature_Normal;
            resourceImageItem20.Image = null;
            resourceImageItem20.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem21.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Temperature_Error;
            resourceImageItem21.Image = null;
            resourceImageItem21.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem22.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.VideoLoss_Normal;
            resourceImageItem22.Image = null;
            resourceImageItem22.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem23.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.VideoLoss_Error;
            resourceImageItem23.Image = null;
            resourceImageItem23.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem24.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Attention;
            resourceImageItem24.Image = null;
            resourceImageItem24.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem25.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.NetworkDevice;
            resourceImageItem25.Image = null;
            resourceImageItem25.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            resourceImageItem26.Icon = Teldalia.Client.SystemEventMonitorResources.LocalResources.Record_Warning;
            resourceImageItem26.Image = null;
            resourceImageItem26.ResourceType = typeof(Teldalia.Client.SystemEventMonitorResources.LocalResources);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem10);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem11);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem12);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem13);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem14);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem15);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem16);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem17);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem18);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem19);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem20);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem21);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem22);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem23);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem24);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem25);
            this.statusResourceProvider.ResourceImages.Add(resourceImageItem26);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "exe";
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.panelControl3);
            this.layoutControl1.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(660, 317, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(136, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutFailuresGroup,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(827, 642);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(827, 474);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutFailuresGroup
            // 
            resources.ApplyResources(this.layoutFailuresGroup, "layoutFailuresGroup");
            this.layoutFailuresGroup.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutFailuresGroup.ExpandButtonVisible = true;
            this.layoutFailuresGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutFailuresGroup.Location = new System.Drawing.Point(0, 479);
            this.layoutFailuresGroup.Name = "layoutFailuresGroup";
            this.layoutFailuresGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutFailuresGroup.Size = new System.Drawing.Size(827, 163);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl3;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(821, 137);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            resources.ApplyResources(this.splitterItem1, "splitterItem1");
            this.splitterItem1.Location = new System.Drawing.Point(0, 474);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(827, 5);
            // 
            // DeviceStatusModule
            // 
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.navBarControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DeviceStatusModule";
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl2)).EndInit();
            this.navBarControl2.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeConnectionFailures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connMemoEdit.Properties)).EndInit();
            this.navBarGroupControlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeRecordingFailures)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.teldaliaTableLayoutPanel4.ResumeLayout(false);
            this.teldaliaTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.PerformLayout();
            this.tableLayoutFlags.ResumeLayout(false);
            this.tableLayoutFlags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInstalling.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecovering.Properties)).EndInit();
            this.navBarGroupControlContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeEtcFailures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.etcMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panListStatus)).EndInit();
            this.panListStatus.ResumeLayout(false);
            this.panListStatus.PerformLayout();
            this.teldaliaTableLayoutPanel3.ResumeLayout(false);
            this.teldaliaTableLayoutPanel3.PerformLayout();
            this.tableLayoutFailures.ResumeLayout(false);
            this.tableLayoutFailures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTemperatureFailures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiskFailures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVideoLossFailures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingFailures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectionFailures.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNetworkDevices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeFailures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recordingMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockResourceProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarResourceProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusResourceProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutFailuresGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
