namespace Teldalia.Client.RemoteClient
{
    partial class RemoteClientMainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteClientMainForm));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            this.ribbonMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.appMenuMain = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.popupAppMenuButtons = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnAbout = new DevExpress.XtraEditors.SimpleButton();
            this.iLive = new DevExpress.XtraBars.BarButtonItem();
            this.iSearch = new DevExpress.XtraBars.BarButtonItem();
            this.iDVRSearch = new DevExpress.XtraBars.BarButtonItem();
            this.iAlarms = new DevExpress.XtraBars.BarButtonItem();
            this.iLPRAlarms = new DevExpress.XtraBars.BarButtonItem();
            this.iMap = new DevExpress.XtraBars.BarButtonItem();
            this.iRecognition = new DevExpress.XtraBars.BarButtonItem();
            this.iVes = new DevExpress.XtraBars.BarButtonItem();
            this.iRiverEye = new DevExpress.XtraBars.BarButtonItem();
            this.iConfigManager = new DevExpress.XtraBars.BarButtonItem();
            this.iSystemEventMonitor = new DevExpress.XtraBars.BarButtonItem();
            this.iAdminTool = new DevExpress.XtraBars.BarButtonItem();
            this.iGISClient = new DevExpress.XtraBars.BarButtonItem();
            this.iExportMonitor = new DevExpress.XtraBars.BarButtonItem();
            this.iBVKeyGeneration = new DevExpress.XtraBars.BarButtonItem();
            this.iClose = new DevExpress.XtraBars.BarButtonItem();
            this.iScreenRecording = new DevExpress.XtraBars.BarButtonItem();
            this.iOption = new DevExpress.XtraBars.BarButtonItem();
            this.iLogOff = new DevExpress.XtraBars.BarButtonItem();
            this.iExitApp = new DevExpress.XtraBars.BarButtonItem();
            this.customBarAndDockingController1 = new Teldalia.Client.Shared.Controls.CustomBarAndDockingController();
            this.largeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.iOpenNew = new DevExpress.XtraBars.BarButtonItem();
            this.iCurrentUser = new DevExpress.XtraBars.BarStaticItem();
            this.iShowLivePTZToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iShowLiveHotspotToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iShowLiveSearchToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iShowLiveAlarmToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iShowSearchBookmarkToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.iShowLiveMetadataToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iShowMapYahooToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iClearAll = new DevExpress.XtraBars.BarButtonItem();
            this.iFullScreen = new DevExpress.XtraBars.BarButtonItem();
            this.iLayout = new DevExpress.XtraBars.BarSubItem();
            this.miDiv4 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv6 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv7 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv8 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv9 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv10 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv12 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv13 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv16 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv25 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv36 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv49 = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv64 = new DevExpress.XtraBars.BarButtonItem();
            this.iClearAll1 = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomButtons = new DevExpress.XtraBars.BarButtonGroup();
            this.iDigitalZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.iDigitalZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.iDigitalZoomUnDo = new DevExpress.XtraBars.BarButtonItem();
            this.iPrint = new DevExpress.XtraBars.BarButtonItem();
            this.iVideoClip = new DevExpress.XtraBars.BarButtonItem();
            this.iExportImage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.iShowMapImageToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iSimpleView = new DevExpress.XtraBars.BarButtonItem();
            this.iAdvancedView = new DevExpress.XtraBars.BarButtonItem();
            this.iAllowStretching = new DevExpress.XtraBars.BarButtonItem();
            this.iFixedLayout = new DevExpress.XtraBars.BarButtonItem();
            this.iShowOSD = new DevExpress.XtraBars.BarButtonItem();
            this.barMdiChildrenListItem1 = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.iFullScreenAlarmsStatusToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemTileSize = new DevExpress.XtraBars.BarEditItem();
            this.TileSizeItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.iSaveAlarmToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iReportAlarmToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iSearchAlarmToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iFilterAlarmToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.iSeachAlarm = new DevExpress.XtraBars.BarButtonItem();
            this.iUndockTab = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.iUndockToNewWindow = new DevExpress.XtraBars.BarButtonItem();
            this.iSearchEffects = new DevExpress.XtraBars.BarSubItem();
            this.barEditeffects = new DevExpress.XtraBars.BarEditItem();
            this.popupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.iMore = new DevExpress.XtraBars.BarSubItem();
            this.iCurrentAlarmCheck = new DevExpress.XtraBars.BarCheckItem();
            this.iShowResourse = new DevExpress.XtraBars.BarButtonItem();
            this.iCriticalSystemView = new DevExpress.XtraBars.BarButtonItem();
            this.iLockTiles = new DevExpress.XtraBars.BarButtonItem();
            this.iTime = new DevExpress.XtraBars.BarStaticItem();
            this.iYahooMapLock = new DevExpress.XtraBars.BarButtonItem();
            this.iLayoutSave = new DevExpress.XtraBars.BarButtonItem();
            this.miDiv1 = new DevExpress.XtraBars.BarButtonItem();
            this.iVideoDetection = new DevExpress.XtraBars.BarButtonItem();
            this.iMapDivisionViewer = new DevExpress.XtraBars.BarButtonItem();
            this.iEditTabName = new DevExpress.XtraBars.BarButtonItem();
            this.iRecognitionSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemRecognitionSize = new DevExpress.XtraBars.BarEditItem();
            this.RecognitionChannelSizeComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.iRecognitionLoadView = new DevExpress.XtraBars.BarButtonItem();
            this.iRecognitionDivisionMode = new DevExpress.XtraBars.BarButtonItem();
            this.iLiveRecognition = new DevExpress.XtraBars.BarButtonItem();
            this.iStatistic = new DevExpress.XtraBars.BarButtonItem();
            this.iTrackingAutoMode = new DevExpress.XtraBars.BarButtonItem();
            this.iTrackingManualMode = new DevExpress.XtraBars.BarButtonItem();
            this.iLoadLastData = new DevExpress.XtraBars.BarButtonItem();
            this.iVersionInfo = new DevExpress.XtraBars.BarStaticItem();
            this.iYahooMapSearch = new DevExpress.XtraBars.BarButtonItem();
            this.iFailoverSearch = new DevExpress.XtraBars.BarButtonItem();
            this.iVesData = new DevExpress.XtraBars.BarButtonItem();
            this.iWebPage = new DevExpress.XtraBars.BarButtonItem();
            this.iVesStatistics = new DevExpress.XtraBars.BarButtonItem();
            this.iRecognitionExternalProgram = new DevExpress.XtraBars.BarButtonItem();
            this.iRecognitionLogView = new DevExpress.XtraBars.BarButtonItem();
            this.iAlarmThumbnail = new DevExpress.XtraBars.BarButtonItem();
            this.iMouseAction = new DevExpress.XtraBars.BarSubItem();
            this.miMoveChannel = new DevExpress.XtraBars.BarButtonItem();
            this.miMoveClick = new DevExpress.XtraBars.BarButtonItem();
            this.iRecognitions = new DevExpress.XtraBars.BarSubItem();
            this.miDirectLPR = new DevExpress.XtraBars.BarButtonItem();
            this.miLPRServer = new DevExpress.XtraBars.BarButtonItem();
            this.miFaceRecognition = new DevExpress.XtraBars.BarButtonItem();
            this.miLPRTarget = new DevExpress.XtraBars.BarButtonItem();
            this.iReciveMessage = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonGalleryBarItem1 = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.iAlarmExport = new DevExpress.XtraBars.BarButtonItem();
            this.iAutoRecognitionSetting = new DevExpress.XtraBars.BarButtonItem();
            this.iSmartAlarmStatisticReport = new DevExpress.XtraBars.BarButtonItem();
            this.iStartAutoRecognition = new DevExpress.XtraBars.BarButtonItem();
            this.iStopAutoRecognition = new DevExpress.XtraBars.BarButtonItem();
            this.iAutoRecognitionSchedule = new DevExpress.XtraBars.BarButtonItem();
            this.iExporViewImage = new DevExpress.XtraBars.BarButtonItem();
            this.iSearchTimeLine = new DevExpress.XtraBars.BarButtonItem();
            this.iSearchMotion = new DevExpress.XtraBars.BarButtonItem();
            this.iSearchPreview = new DevExpress.XtraBars.BarButtonItem();
            this.iSearchSmart = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.iFitTheMap = new DevExpress.XtraBars.BarButtonItem();
            this.iSynchronization = new DevExpress.XtraBars.BarButtonItem();
            this.iRemoteSetup = new DevExpress.XtraBars.BarButtonItem();
            this.iDefaultStream = new DevExpress.XtraBars.BarButtonItem();
            this.iStream1 = new DevExpress.XtraBars.BarButtonItem();
            this.iStream2 = new DevExpress.XtraBars.BarButtonItem();
            this.iAllDefaultStream = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageLive = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupLiveDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupStreams = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupLiveSnapshot = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupLiveTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupUtilities = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageSearch = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupOpenNewTab = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSearchMethod = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSearchDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSearchSpecific = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSearchExport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSearchFailover = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageAlarms = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDisplayOption = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupOptions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAlarmTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageMap = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupMapToolbars = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageDivisionViewToolbars = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageZoom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageRecognition = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupNormalOption = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupRecognitionSnapshot = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupRecognitionInfomation = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAutoRecognition = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageDVRSearch = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDVRSearchDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupDVRSearchSpecific = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageVES = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageRiverEye = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupRiverEyeDisplay = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupRiverEyeSnapshot = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupRiverEyeLiveTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageApplication = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonGroupOption = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonGroupClean = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonGroupBackupViewer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageWindows = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.repositoryItemZoomTrackBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTrackBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.BrightnessTrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.ContrastTrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.HueTrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.SaturationTrackBar = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTrackBar3 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.RecognitionRadioGroupDivisionMode = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelClientArea = new DevExpress.XtraEditors.PanelControl();
            this.tabControlClientModules = new DevExpress.XtraTab.XtraTabControl();
            this.pageResourceView1 = new Teldalia.Client.Shared.Controls.ResourceControl.PageResourceView();
            this.bindILayout = new System.Windows.Forms.BindingSource(this.components);
            this.rgViewLayout = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuModuleTab = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dockManagerCritical = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelCriticalView = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.panelConnectionError = new Teldalia.Client.Shared.Controls.PageBRANELORConnectionError();
            this.popupMenu3 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu4 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu5 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenuMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupAppMenuButtons)).BeginInit();
            this.popupAppMenuButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TileSizeItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecognitionChannelSizeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContrastTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HueTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecognitionRadioGroupDivisionMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelClientArea)).BeginInit();
            this.panelClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlClientModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindILayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuModuleTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerCritical)).BeginInit();
            this.dockPanelCriticalView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu5)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonMain
            // 
            this.ribbonMain.ApplicationButtonAnimationLength = 0;
            this.ribbonMain.ApplicationButtonDropDownControl = this.appMenuMain;
            this.ribbonMain.ApplicationButtonKeyTip = "M";
            this.ribbonMain.ApplicationIcon = global::Teldalia.SharedResources.SharedResources.ApplicationIcon;
            this.ribbonMain.AutoSizeItems = true;
            this.ribbonMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ribbonMain.Controller = this.customBarAndDockingController1;
            this.ribbonMain.ExpandCollapseItem.Id = 0;
            resources.ApplyResources(this.ribbonMain, "ribbonMain");
            this.ribbonMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.ribbonMain.GalleryAnimationLength = 1000;
            this.ribbonMain.GroupAnimationLength = 1000;
            this.ribbonMain.Images = this.largeImageCollection;
            this.ribbonMain.ItemAnimationLength = 1000;
            this.ribbonMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonMain.ExpandCollapseItem,
            this.iExitApp,
            this.iLogOff,
            this.iOpenNew,
            this.iLive,
            this.iSearch,
            this.iAlarms,
            this.iClose,
            this.iConfigManager,
            this.iCurrentUser,
            this.iShowLivePTZToolbar,
            this.iShowLiveHotspotToolbar,
            this.iShowLiveSearchToolbar,
            this.iShowLiveAlarmToolbar,
            this.iShowSearchBookmarkToolbar,
            this.rgbiSkins,
            this.iShowLiveMetadataToolbar,
            this.iMap,
            this.iShowMapYahooToolbar,
            this.iClearAll,
            this.iFullScreen,
            this.iLayout,
            this.miDiv9,
            this.miDiv4,
            this.miDiv6,
            this.miDiv7,
            this.miDiv8,
            this.miDiv10,
            this.miDiv13,
            this.miDiv16,
            this.iClearAll1,
            this.iZoomButtons,
            this.iDigitalZoomIn,
            this.iDigitalZoomOut,
            this.iDigitalZoomUnDo,
            this.iPrint,
            this.iVideoClip,
            this.iExportImage,
            this.miDiv64,
            this.barButtonItem1,
            this.iShowMapImageToolbar,
            this.iSimpleView,
            this.iAdvancedView,
            this.iAllowStretching,
            this.iFixedLayout,
            this.iShowOSD,
            this.barMdiChildrenListItem1,
            this.iFullScreenAlarmsStatusToolbar,
            this.barEditItemTileSize,
            this.iSaveAlarmToolbar,
            this.iReportAlarmToolbar,
            this.iSearchAlarmToolbar,
            this.iFilterAlarmToolbar,
            this.iSeachAlarm,
            this.iUndockTab,
            this.barButtonItem3,
            this.iUndockToNewWindow,
            this.iSearchEffects,
            this.iMore,
            this.barEditeffects,
            this.iOption,
            this.iCurrentAlarmCheck,
            this.iShowResourse,
            this.iCriticalSystemView,
            this.iLockTiles,
            this.iAdminTool,
            this.miDiv36,
            this.miDiv25,
            this.iTime,
            this.iYahooMapLock,
            this.iLayoutSave,
            this.miDiv1,
            this.iVideoDetection,
            this.iRecognition,
            this.iMapDivisionViewer,
            this.miDiv49,
            this.iEditTabName,
            this.miDiv12,
            this.iRecognitionSearch,
            this.barEditItemRecognitionSize,
            this.iRecognitionLoadView,
            this.iRecognitionDivisionMode,
            this.iLiveRecognition,
            this.iStatistic,
            this.iTrackingAutoMode,
            this.iTrackingManualMode,
            this.iLoadLastData,
            this.iVersionInfo,
            this.iYahooMapSearch,
            this.iDVRSearch,
            this.iFailoverSearch,
            this.iExportMonitor,
            this.iVes,
            this.iVesData,
            this.iWebPage,
            this.iVesStatistics,
            this.iLPRAlarms,
            this.iBVKeyGeneration,
            this.iRecognitionExternalProgram,
            this.iRecognitionLogView,
            this.iAlarmThumbnail,
            this.iMouseAction,
            this.miMoveChannel,
            this.miMoveClick,
            this.iRecognitions,
            this.miDirectLPR,
            this.miLPRServer,
            this.miFaceRecognition,
            this.miLPRTarget,
            this.iReciveMessage,
            this.iGISClient,
            this.iSystemEventMonitor,
            this.ribbonGalleryBarItem1,
            this.iScreenRecording,
            this.iAlarmExport,
            this.iAutoRecognitionSetting,
            this.iSmartAlarmStatisticReport,
            this.iStartAutoRecognition,
            this.iStopAutoRecognition,
            this.iAutoRecognitionSchedule,
            this.iExporViewImage,
            this.iRiverEye,
            this.iSearchTimeLine,
            this.iSearchMotion,
            this.iSearchPreview,
            this.iSearchSmart,
            this.iZoomIn,
            this.iZoomOut,
            this.iFitTheMap,
            this.iSynchronization,
            this.iRemoteSetup,
            this.iDefaultStream,
            this.iStream1,
            this.iStream2,
            this.iAllDefaultStream});
            this.ribbonMain.LargeImages = this.largeImageCollection;
            this.ribbonMain.MaxItemId = 296;
            this.ribbonMain.Name = "ribbonMain";
            this.ribbonMain.PageHeaderItemLinks.Add(this.iVersionInfo);
            this.ribbonMain.PageHeaderItemLinks.Add(this.iCurrentAlarmCheck);
            this.ribbonMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageLive,
            this.ribbonPageSearch,
            this.ribbonPageAlarms,
            this.ribbonPageMap,
            this.ribbonPageRecognition,
            this.ribbonPageDVRSearch,
            this.ribbonPageVES,
            this.ribbonPageRiverEye,
            this.ribbonPageApplication,
            this.ribbonPageWindows});
            this.ribbonMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit4,
            this.repositoryItemTrackBar1,
            this.repositoryItemZoomTrackBar1,
            this.repositoryItemZoomTrackBar2,
            this.repositoryItemPictureEdit1,
            this.repositoryItemButtonEdit1,
            this.TileSizeItemComboBox,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTrackBar2,
            this.BrightnessTrackBar,
            this.ContrastTrackBar,
            this.HueTrackBar,
            this.SaturationTrackBar,
            this.repositoryItemTextEdit3,
            this.repositoryItemTrackBar3,
            this.popupContainerEdit,
            this.repositoryItemCheckEdit5,
            this.RecognitionChannelSizeComboBox,
            this.RecognitionRadioGroupDivisionMode});
            this.ribbonMain.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonMain.ShowToolbarCustomizeItem = false;
            this.ribbonMain.StatusBar = this.ribbonStatusBar;
            this.ribbonMain.Toolbar.ShowCustomizeItem = false;
            this.ribbonMain.TransparentEditors = true;
            this.ribbonMain.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.ribbonMain_ShowCustomizationMenu);
            this.ribbonMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonMain_MouseDown);
            this.ribbonMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ribbonMain_MouseMove);
            this.ribbonMain.MouseLeave += new System.EventHandler(this.ribbonMain_MouseLeave);
            // 
            // appMenuMain
            // 
            this.appMenuMain.BottomPaneControlContainer = this.popupAppMenuButtons;
            this.appMenuMain.ItemLinks.Add(this.iLive, true, "NE");
            this.appMenuMain.ItemLinks.Add(this.iSearch, "NW");
            this.appMenuMain.ItemLinks.Add(this.iDVRSearch);
            this.appMenuMain.ItemLinks.Add(this.iAlarms, "NA");
            this.appMenuMain.ItemLinks.Add(this.iLPRAlarms);
            this.appMenuMain.ItemLinks.Add(this.iMap, "NM");
            this.appMenuMain.ItemLinks.Add(this.iRecognition, "RE");
            this.appMenuMain.ItemLinks.Add(this.iVes);
            this.appMenuMain.ItemLinks.Add(this.iRiverEye);
            this.appMenuMain.ItemLinks.Add(this.iConfigManager, true, "RU");
            this.appMenuMain.ItemLinks.Add(this.iSystemEventMonitor);
            this.appMenuMain.ItemLinks.Add(this.iAdminTool, "A");
            this.appMenuMain.ItemLinks.Add(this.iGISClient);
            this.appMenuMain.ItemLinks.Add(this.iExportMonitor);
            this.appMenuMain.ItemLinks.Add(this.iBVKeyGeneration);
            this.appMenuMain.ItemLinks.Add(this.iClose, "C");
            this.appMenuMain.ItemLinks.Add(this.iScreenRecording, true);
            this.appMenuMain.ItemLinks.Add(this.iOption);
            this.appMenuMain.ItemLinks.Add(this.iLogOff, true, "L");
            this.appMenuMain.ItemLinks.Add(this.iExitApp, "E");
            this.appMenuMain.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.SmallImagesText;
            this.appMenuMain.Name = "appMenuMain";
            this.appMenuMain.Ribbon = this.ribbonMain;
            this.appMenuMain.CloseUp += new System.EventHandler(this.appMenuMain_CloseUp);
            this.appMenuMain.BeforePopup += new System.ComponentModel.CancelEventHandler(this.appMenuMain_BeforePopup);
            this.appMenuMain.Popup += new System.EventHandler(this.appMenuMain_Popup);
            // 
            // popupAppMenuButtons
            // 
            this.popupAppMenuButtons.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupAppMenuButtons.Appearance.BackColor")));
            this.popupAppMenuButtons.Appearance.Options.UseBackColor = true;
            this.popupAppMenuButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupAppMenuButtons.Controls.Add(this.btnAbout);
            resources.ApplyResources(this.popupAppMenuButtons, "popupAppMenuButtons");
            this.popupAppMenuButtons.Name = "popupAppMenuButtons";
            this.popupAppMenuButtons.Ribbon = this.ribbonMain;
            // 
            // btnAbout
            // 
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // iLive
            // 
            resources.ApplyResources(this.iLive, "iLive");
            this.iLive.Id = 7;
            this.iLive.ImageIndex = 5;
            this.iLive.LargeImageIndex = 5;
            this.iLive.Name = "iLive";
            this.iLive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLive_ItemClick);
            // 
            // iSearch
            // 
            resources.ApplyResources(this.iSearch, "iSearch");
            this.iSearch.Id = 8;
            this.iSearch.ImageIndex = 0;
            this.iSearch.LargeImageIndex = 0;
            this.iSearch.Name = "iSearch";
            this.iSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSearch_ItemClick);
            // 
            // iDVRSearch
            // 
            resources.ApplyResources(this.iDVRSearch, "iDVRSearch");
            this.iDVRSearch.Id = 236;
            this.iDVRSearch.ImageIndex = 58;
            this.iDVRSearch.LargeImageIndex = 58;
            this.iDVRSearch.Name = "iDVRSearch";
            this.iDVRSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDVRSearch_ItemClick);
            // 
            // iAlarms
            // 
            resources.ApplyResources(this.iAlarms, "iAlarms");
            this.iAlarms.Id = 9;
            this.iAlarms.ImageIndex = 48;
            this.iAlarms.LargeImageIndex = 48;
            this.iAlarms.Name = "iAlarms";
            this.iAlarms.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAlarms_ItemClick);
            // 
            // iLPRAlarms
            // 
            resources.ApplyResources(this.iLPRAlarms, "iLPRAlarms");
            this.iLPRAlarms.Id = 244;
            this.iLPRAlarms.ImageIndex = 65;
            this.iLPRAlarms.LargeImageIndex = 65;
            this.iLPRAlarms.Name = "iLPRAlarms";
            this.iLPRAlarms.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLPRAlarms_ItemClick);
            // 
            // iMap
            // 
            resources.ApplyResources(this.iMap, "iMap");
            this.iMap.Id = 25;
            this.iMap.ImageIndex = 13;
            this.iMap.LargeImageIndex = 13;
            this.iMap.Name = "iMap";
            this.iMap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMap_ItemClick);
            // 
            // iRecognition
            // 
            resources.ApplyResources(this.iRecognition, "iRecognition");
            this.iRecognition.Id = 211;
            this.iRecognition.ImageIndex = 53;
            this.iRecognition.LargeImageIndex = 53;
            this.iRecognition.Name = "iRecognition";
            this.iRecognition.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iRecognition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRecognition_ItemClick);
            // 
            // iVes
            // 
            resources.ApplyResources(this.iVes, "iVes");
            this.iVes.Id = 239;
            this.iVes.ImageIndex = 64;
            this.iVes.LargeImageIndex = 64;
            this.iVes.Name = "iVes";
            this.iVes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVES_ItemClick);
            // 
            // iRiverEye
            // 
            resources.ApplyResources(this.iRiverEye, "iRiverEye");
            this.iRiverEye.Id = 268;
            this.iRiverEye.ImageIndex = 73;
            this.iRiverEye.LargeImageIndex = 73;
            this.iRiverEye.Name = "iRiverEye";
            this.iRiverEye.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRiverEye_ItemClick);
            // 
            // iConfigManager
            // 
            resources.ApplyResources(this.iConfigManager, "iConfigManager");
            this.iConfigManager.Id = 11;
            this.iConfigManager.ImageIndex = 3;
            this.iConfigManager.LargeImageIndex = 3;
            this.iConfigManager.Name = "iConfigManager";
            this.iConfigManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iConfigManager_ItemClick);
            // 
            // iSystemEventMonitor
            // 
            resources.ApplyResources(this.iSystemEventMonitor, "iSystemEventMonitor");
            this.iSystemEventMonitor.Id = 261;
            this.iSystemEventMonitor.ImageIndex = 73;
            this.iSystemEventMonitor.LargeImageIndex = 73;
            this.iSystemEventMonitor.Name = "iSystemEventMonitor";
            this.iSystemEventMonitor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSystemEventMonitor_ItemClick);
            // 
            // iAdminTool
            // 
            resources.ApplyResources(this.iAdminTool, "iAdminTool");
            this.iAdminTool.Id = 199;
            this.iAdminTool.ImageIndex = 37;
            this.iAdminTool.LargeImageIndex = 37;
            this.iAdminTool.Name = "iAdminTool";
            this.iAdminTool.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAdminTool_ItemClick);
            // 
            // iGISClient
            // 
            resources.ApplyResources(this.iGISClient, "iGISClient");
            this.iGISClient.Id = 260;
            this.iGISClient.ImageIndex = 72;
            this.iGISClient.LargeImageIndex = 72;
            this.iGISClient.Name = "iGISClient";
            this.iGISClient.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iGISClient_ItemClick);
            // 
            // iExportMonitor
            // 
            resources.ApplyResources(this.iExportMonitor, "iExportMonitor");
            this.iExportMonitor.Id = 238;
            this.iExportMonitor.ImageIndex = 63;
            this.iExportMonitor.LargeImageIndex = 63;
            this.iExportMonitor.Name = "iExportMonitor";
            this.iExportMonitor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportMonitor_ItemClick);
            // 
            // iBVKeyGeneration
            // 
            resources.ApplyResources(this.iBVKeyGeneration, "iBVKeyGeneration");
            this.iBVKeyGeneration.Id = 246;
            this.iBVKeyGeneration.ImageIndex = 66;
            this.iBVKeyGeneration.LargeImageIndex = 66;
            this.iBVKeyGeneration.Name = "iBVKeyGeneration";
            this.iBVKeyGeneration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iBVKeyGeneration_ItemClick);
            // 
            // iClose
            // 
            resources.ApplyResources(this.iClose, "iClose");
            this.iClose.Id = 10;
            this.iClose.ImageIndex = 2;
            this.iClose.LargeImageIndex = 2;
            this.iClose.Name = "iClose";
            this.iClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClose_ItemClick);
            // 
            // iScreenRecording
            // 
            resources.ApplyResources(this.iScreenRecording, "iScreenRecording");
            this.iScreenRecording.Id = 263;
            this.iScreenRecording.ImageIndex = 16;
            this.iScreenRecording.LargeImageIndex = 16;
            this.iScreenRecording.Name = "iScreenRecording";
            this.iScreenRecording.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iScreenRecording.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iScreenRecording_ItemClick);
            // 
            // iOption
            // 
            resources.ApplyResources(this.iOption, "iOption");
            this.iOption.Id = 184;
            this.iOption.ImageIndex = 36;
            this.iOption.LargeImageIndex = 36;
            this.iOption.Name = "iOption";
            this.iOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOption_ItemClick);
            // 
            // iLogOff
            // 
            resources.ApplyResources(this.iLogOff, "iLogOff");
            this.iLogOff.Id = 4;
            this.iLogOff.ImageIndex = 6;
            this.iLogOff.LargeImageIndex = 6;
            this.iLogOff.Name = "iLogOff";
            this.iLogOff.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.iLogOff.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLogOff_ItemClick);
            // 
            // iExitApp
            // 
            resources.ApplyResources(this.iExitApp, "iExitApp");
            this.iExitApp.Id = 3;
            this.iExitApp.ImageIndex = 4;
            this.iExitApp.LargeImageIndex = 4;
            this.iExitApp.Name = "iExitApp";
            this.iExitApp.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.iExitApp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExitApp_ItemClick);
            // 
            // customBarAndDockingController1
            // 
            this.customBarAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("customBarAndDockingController1.AppearancesBar.BarAppearance.Normal.BackColor")));
            this.customBarAndDockingController1.AppearancesBar.BarAppearance.Normal.Options.UseBackColor = true;
            this.customBarAndDockingController1.AppearancesDocking.ActiveTab.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.FloatFormCaption.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.FloatFormCaptionActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HideContainer.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HidePanelButton.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HidePanelButtonActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.Panel.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.PanelCaption.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.PanelCaptionActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.Tabs.Options.UseFont = true;
            this.customBarAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // largeImageCollection
            // 
            resources.ApplyResources(this.largeImageCollection, "largeImageCollection");
            this.largeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("largeImageCollection.ImageStream")));
            // 
            // iOpenNew
            // 
            this.iOpenNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.iOpenNew, "iOpenNew");
            this.iOpenNew.Id = 6;
            this.iOpenNew.ImageIndex = 33;
            this.iOpenNew.LargeImageIndex = 33;
            this.iOpenNew.Name = "iOpenNew";
            // 
            // iCurrentUser
            // 
            resources.ApplyResources(this.iCurrentUser, "iCurrentUser");
            this.iCurrentUser.Id = 12;
            this.iCurrentUser.Name = "iCurrentUser";
            this.iCurrentUser.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // iShowLivePTZToolbar
            // 
            this.iShowLivePTZToolbar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.iShowLivePTZToolbar, "iShowLivePTZToolbar");
            this.iShowLivePTZToolbar.Id = 17;
            this.iShowLivePTZToolbar.ImageIndex = 7;
            this.iShowLivePTZToolbar.LargeImageIndex = 7;
            this.iShowLivePTZToolbar.Name = "iShowLivePTZToolbar";
            this.iShowLivePTZToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowLivePTZToolbar_ItemClick);
            // 
            // iShowLiveHotspotToolbar
            // 
            this.iShowLiveHotspotToolbar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.iShowLiveHotspotToolbar, "iShowLiveHotspotToolbar");
            this.iShowLiveHotspotToolbar.Id = 18;
            this.iShowLiveHotspotToolbar.ImageIndex = 8;
            this.iShowLiveHotspotToolbar.LargeImageIndex = 8;
            this.iShowLiveHotspotToolbar.Name = "iShowLiveHotspotToolbar";
            this.iShowLiveHotspotToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowLiveHotspotToolbar_ItemClick);
            // 
            // iShowLiveSearchToolbar
            // 
            this.iShowLiveSearchToolbar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.iShowLiveSearchToolbar, "iShowLiveSearchToolbar");
            this.iShowLiveSearchToolbar.Id = 19;
            this.iShowLiveSearchToolbar.ImageIndex = 59;
            this.iShowLiveSearchToolbar.LargeImageIndex = 59;
            this.iShowLiveSearchToolbar.Name = "iShowLiveSearchToolbar";
            this.iShowLiveSearchToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowLiveSearchToolbar_ItemClick);
            // 
            // iShowLiveAlarmToolbar
            // 
            this.iShowLiveAlarmToolbar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.iShowLiveAlarmToolbar, "iShowLiveAlarmToolbar");
            this.iShowLiveAlarmToolbar.Id = 20;
            this.iShowLiveAlarmToolbar.ImageIndex = 1;
            this.iShowLiveAlarmToolbar.LargeImageIndex = 1;
            this.iShowLiveAlarmToolbar.Name = "iShowLiveAlarmToolbar";
            this.iShowLiveAlarmToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowLiveAlarmToolbar_ItemClick);
            // 
            // iShowSearchBookmarkToolbar
            // 
            resources.ApplyResources(this.iShowSearchBookmarkToolbar, "iShowSearchBookmarkToolbar");
            this.iShowSearchBookmarkToolbar.Id = 22;
            this.iShowSearchBookmarkToolbar.ImageIndex = 10;
            this.iShowSearchBookmarkToolbar.LargeImageIndex = 10;
            this.iShowSearchBookmarkToolbar.Name = "iShowSearchBookmarkToolbar";
            this.iShowSearchBookmarkToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowSearchBookmarkToolbar_ItemClick);
            // 
            // rgbiSkins
            // 
            resources.ApplyResources(this.rgbiSkins, "rgbiSkins");
            this.rgbiSkins.Gallery.AllowHoverImages = true;
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            galleryItemGroup1.Caption = global::Teldalia.Client.RemoteClient.Properties.Resources.LayoutToolTip;
            this.rgbiSkins.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(32, 17);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Id = 23;
            this.rgbiSkins.Name = "rgbiSkins";
            // 
            // iShowLiveMetadataToolbar
            // 
            resources.ApplyResources(this.iShowLiveMetadataToolbar, "iShowLiveMetadataToolbar");
            this.iShowLiveMetadataToolbar.Id = 24;
            this.iShowLiveMetadataToolbar.ImageIndex = 9;
            this.iShowLiveMetadataToolbar.LargeImageIndex = 9;
            this.iShowLiveMetadataToolbar.Name = "iShowLiveMetadataToolbar";
            this.iShowLiveMetadataToolbar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iShowLiveMetadataToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowLiveMetadataToolbar_ItemClick);
            // 
            // iShowMapYahooToolbar
            // 
            resources.ApplyResources(this.iShowMapYahooToolbar, "iShowMapYahooToolbar");
            this.iShowMapYahooToolbar.Id = 26;
            this.iShowMapYahooToolbar.ImageIndex = 13;
            this.iShowMapYahooToolbar.LargeImageIndex = 13;
            this.iShowMapYahooToolbar.Name = "iShowMapYahooToolbar";
            this.iShowMapYahooToolbar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iShowMapYahooToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowMapTypeToolbar_ItemClick);
            // 
            // iClearAll
            // 
            resources.ApplyResources(this.iClearAll, "iClearAll");
            this.iClearAll.Id = 31;
            this.iClearAll.ImageIndex = 29;
            this.iClearAll.LargeImageIndex = 29;
            this.iClearAll.Name = "iClearAll";
            this.iClearAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClearAll_ItemClick);
            // 
            // iFullScreen
            // 
            resources.ApplyResources(this.iFullScreen, "iFullScreen");
            this.iFullScreen.Id = 32;
            this.iFullScreen.ImageIndex = 27;
            this.iFullScreen.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Control)));
            this.iFullScreen.LargeImageIndex = 27;
            this.iFullScreen.Name = "iFullScreen";
            this.iFullScreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFullScreen_ItemClick);
            // 
            // iLayout
            // 
            resources.ApplyResources(this.iLayout, "iLayout");
            this.iLayout.Id = 48;
            this.iLayout.ImageIndex = 15;
            this.iLayout.LargeImageIndex = 15;
            this.iLayout.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv4),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv6),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv7),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv8),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv9),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv10),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv12),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv13),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv16),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv25),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv36),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv49),
            new DevExpress.XtraBars.LinkPersistInfo(this.miDiv64)});
            this.iLayout.Name = "iLayout";
            // 
            // miDiv4
            // 
            resources.ApplyResources(this.miDiv4, "miDiv4");
            this.miDiv4.Id = 52;
            this.miDiv4.ImageIndex = 15;
            this.miDiv4.LargeImageIndex = 15;
            this.miDiv4.Name = "miDiv4";
            this.miDiv4.Tag = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.miDiv4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv4_ItemClick);
            // 
            // miDiv6
            // 
            resources.ApplyResources(this.miDiv6, "miDiv6");
            this.miDiv6.Id = 53;
            this.miDiv6.ImageIndex = 20;
            this.miDiv6.LargeImageIndex = 20;
            this.miDiv6.Name = "miDiv6";
            this.miDiv6.Tag = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.miDiv6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv6_ItemClick);
            // 
            // miDiv7
            // 
            resources.ApplyResources(this.miDiv7, "miDiv7");
            this.miDiv7.Id = 54;
            this.miDiv7.ImageIndex = 21;
            this.miDiv7.LargeImageIndex = 21;
            this.miDiv7.Name = "miDiv7";
            this.miDiv7.Tag = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.miDiv7.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv7_ItemClick);
            // 
            // miDiv8
            // 
            resources.ApplyResources(this.miDiv8, "miDiv8");
            this.miDiv8.Id = 55;
            this.miDiv8.ImageIndex = 22;
            this.miDiv8.LargeImageIndex = 22;
            this.miDiv8.Name = "miDiv8";
            this.miDiv8.Tag = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.miDiv8.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv8_ItemClick);
            // 
            // miDiv9
            // 
            resources.ApplyResources(this.miDiv9, "miDiv9");
            this.miDiv9.Id = 51;
            this.miDiv9.ImageIndex = 23;
            this.miDiv9.LargeImageIndex = 23;
            this.miDiv9.Name = "miDiv9";
            this.miDiv9.Tag = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.miDiv9.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv9_ItemClick);
            // 
            // miDiv10
            // 
            resources.ApplyResources(this.miDiv10, "miDiv10");
            this.miDiv10.Id = 56;
            this.miDiv10.ImageIndex = 24;
            this.miDiv10.LargeImageIndex = 24;
            this.miDiv10.Name = "miDiv10";
            this.miDiv10.Tag = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.miDiv10.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv10_ItemClick);
            // 
            // miDiv12
            // 
            resources.ApplyResources(this.miDiv12, "miDiv12");
            this.miDiv12.Id = 215;
            this.miDiv12.ImageIndex = 52;
            this.miDiv12.LargeImageIndex = 52;
            this.miDiv12.Name = "miDiv12";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
