namespace Teldalia.Client.RemoteClient
{
    using Teldalia.Client.Shared.Controls.ResourceProvider;
    using Teldalia.SharedResources;

    public partial class RemoteClientMainForm
    {
        private void InitializeComponentPart4()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteClientMainForm));
            var resourceImageItemSearch = new ResourceImageItem();
            var resourceImageItemAlarm = new ResourceImageItem();
            var resourceImageItemCloseWindow = new ResourceImageItem();
            var resourceImageItemConfigManager = new ResourceImageItem();
            var resourceImageItemExit = new ResourceImageItem();
            var resourceImageItemLive = new ResourceImageItem();
            var resourceImageItemLobOff = new ResourceImageItem();
            var resourceImageItemPTZ = new ResourceImageItem();
            var resourceImageItemHotSpot = new ResourceImageItem();
            var resourceImageItemMetadata = new ResourceImageItem();
            var resourceImageItemBookEmarks = new ResourceImageItem();
            var resourceImageItemAlarmStatus = new ResourceImageItem();
            var resourceImageItemPlayBack = new ResourceImageItem();
            var resourceImageItemMapviewer = new ResourceImageItem();
            var resourceImageItemFullScreen = new ResourceImageItem();
            var resourceImageItemLayout4 = new ResourceImageItem();
            var resourceImageItemExportVideo = new ResourceImageItem();
            var resourceImageItemExportVideoLarge = new ResourceImageItem();
            var resourceImageItemExportImage = new ResourceImageItem();
            var resourceImageItemPrint = new ResourceImageItem();
            var resourceImageItemLayout6 = new ResourceImageItem();
            var resourceImageItemLayout7 = new ResourceImageItem();
            var resourceImageItemLayout8 = new ResourceImageItem();
            var resourceImageItemLayout9 = new ResourceImageItem();
            var resourceImageItemLayout10 = new ResourceImageItem();
            var resourceImageItemLayout13 = new ResourceImageItem();
            var resourceImageItemLayout16 = new ResourceImageItem();
            var resourceImageItemFullScreenIcon = new ResourceImageItem();
            var resourceImageItemStretch = new ResourceImageItem();
            var resourceImageItemCloseAllVideo = new ResourceImageItem();
            var resourceImageItemLockTiles = new ResourceImageItem();
            var resourceImageItemOSDDisplay = new ResourceImageItem();
            var resourceImageItemSaveAlarm = new ResourceImageItem();
            var resourceImageItemNewWindow = new ResourceImageItem();
            var resourceImageItemAlarmSearch = new ResourceImageItem();
            var resourceImageItemAlarmFilter = new ResourceImageItem();
            var resourceImageItemSettings = new ResourceImageItem();
            var resourceImageItemAdminTool = new ResourceImageItem();
            var resourceImageItemLayout64 = new ResourceImageItem();
            var resourceImageItemLayout25 = new ResourceImageItem();
            var resourceImageItemLayout36 = new ResourceImageItem();
            var resourceImageItemShowArt = new ResourceImageItem();
            var resourceImageItemHideArt = new ResourceImageItem();
            var resourceImageItemKeybored = new ResourceImageItem();
            var resourceImageItemFixedLayout = new ResourceImageItem();
            var resourceImageItemSystemStatusView = new ResourceImageItem();
            var resourceImageItemSaveLayout = new ResourceImageItem();
            var resourceImageItemLayout1 = new ResourceImageItem();
            var resourceImageItemAlarmManage = new ResourceImageItem();
            var resourceImageItemAlarmDetail = new ResourceImageItem();
            var resourceImageItemLayout49 = new ResourceImageItem();
            var resourceImageItemMapLocker = new ResourceImageItem();
            var resourceImageItemLayout12 = new ResourceImageItem();
            var resourceImageItemRecognition = new ResourceImageItem();
            var resourceImageItemAlarmStatic = new ResourceImageItem();
            var resourceImageItemAutoMode = new ResourceImageItem();
            var resourceImageItemMotionMode = new ResourceImageItem();
            var resourceImageItemRecognitionSaveFiles = new ResourceImageItem();
            var resourceImageItemDVRSearch = new ResourceImageItem();
            var resourceImageItemLiveSearch = new ResourceImageItem();
            var resourceImageItemMapNameSearch = new ResourceImageItem();
            var resourceImageItemRecognitionSearch = new ResourceImageItem();
            var resourceImageItemFailoverSearch = new ResourceImageItem();
            var resourceImageItemExportMonitor = new ResourceImageItem();
            var resourceImageItemVesIcon = new ResourceImageItem();
            var resourceImageItemAlarmRecognition = new ResourceImageItem();
            var resourceImageItemKeyGen = new ResourceImageItem();
            var resourceImageItemMoveChannel = new ResourceImageItem();
            var resourceImageItemMoveClick = new ResourceImageItem();
            var resourceImageItemFingerprintWhite = new ResourceImageItem();
            var resourceImageItemFaceWhite = new ResourceImageItem();
            var resourceImageItemTarget = new ResourceImageItem();
            var resourceImageItemGISClient = new ResourceImageItem();
            var resourceImageItemEventMonitorClient = new ResourceImageItem();
            var resourceImageItemFaceRecognition = new ResourceImageItem();
            var resourceImageItemFingerprint = new ResourceImageItem();
            var resourceImageItemTarget1 = new ResourceImageItem();
            var resourceImageItemSearchMotion = new ResourceImageItem();
            var resourceImageItemSearchPreview = new ResourceImageItem();
            var resourceImageItemSearchSmart = new ResourceImageItem();
            var resourceImageItemSearchTimeLine = new ResourceImageItem();
            var resourceImageItemTreeListAddNode = new ResourceImageItem();
            var resourceImageItemTreeListDelNode = new ResourceImageItem();
            var resourceImageItemRefresh = new ResourceImageItem();
            var resourceImageItemRemoteSetup = new ResourceImageItem();
            var resourceImageItemDefaultStream = new ResourceImageItem();
            var resourceImageItemStream = new ResourceImageItem();
            var resourceImageItemSeqAdd = new ResourceImageItem();
            var resourceImageItemSeqRemove = new ResourceImageItem();
            // 
            // resourceImageItemSearch
            // 
            resourceImageItemSearch.Icon = SharedResources.Search;
            resourceImageItemSearch.Image = null;
            resourceImageItemSearch.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAlarm
            // 
            resourceImageItemAlarm.Icon = SharedResources.Alarm;
            resourceImageItemAlarm.Image = null;
            resourceImageItemAlarm.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemCloseWindow
            // 
            resourceImageItemCloseWindow.Icon = SharedResources.CloseWindow;
            resourceImageItemCloseWindow.Image = null;
            resourceImageItemCloseWindow.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemConfigManager
            // 
            resourceImageItemConfigManager.Icon = SharedResources.ConfigManager;
            resourceImageItemConfigManager.Image = null;
            resourceImageItemConfigManager.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemExit
            // 
            resourceImageItemExit.Icon = SharedResources.Exit;
            resourceImageItemExit.Image = null;
            resourceImageItemExit.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLive
            // 
            resourceImageItemLive.Icon = SharedResources.Live;
            resourceImageItemLive.Image = null;
            resourceImageItemLive.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLobOff
            // 
            resourceImageItemLobOff.Icon = SharedResources.LogOff;
            resourceImageItemLobOff.Image = null;
            resourceImageItemLobOff.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemPTZ
            // 
            resourceImageItemPTZ.Icon = SharedResources.PTZ;
            resourceImageItemPTZ.Image = null;
            resourceImageItemPTZ.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemHotSpot
            // 
            resourceImageItemHotSpot.Icon = SharedResources.Hot_Spot;
            resourceImageItemHotSpot.Image = null;
            resourceImageItemHotSpot.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemMetadata
            // 
            resourceImageItemMetadata.Icon = SharedResources.Metadata;
            resourceImageItemMetadata.Image = null;
            resourceImageItemMetadata.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemBookEmarks
            // 
            resourceImageItemBookEmarks.Icon = SharedResources.Bookmarks;
            resourceImageItemBookEmarks.Image = null;
            resourceImageItemBookEmarks.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAlarmStatus
            // 
            resourceImageItemAlarmStatus.Icon = SharedResources.AlarmStatus;
            resourceImageItemAlarmStatus.Image = null;
            resourceImageItemAlarmStatus.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemPlayBack
            // 
            resourceImageItemPlayBack.Icon = SharedResources.Playback;
            resourceImageItemPlayBack.Image = null;
            resourceImageItemPlayBack.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemMapviewer
            // 
            resourceImageItemMapviewer.Icon = SharedResources.MapViewer;
            resourceImageItemMapviewer.Image = null;
            resourceImageItemMapviewer.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemFullScreen
            // 
            resourceImageItemFullScreen.Icon = SharedResources.FullScreen;
            resourceImageItemFullScreen.Image = null;
            resourceImageItemFullScreen.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout4
            // 
            resourceImageItemLayout4.Icon = SharedResources.LayoutDiv4;
            resourceImageItemLayout4.Image = null;
            resourceImageItemLayout4.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemExportVideo
            // 
            resourceImageItemExportVideo.Icon = SharedResources.ExportVideo;
            resourceImageItemExportVideo.Image = null;
            resourceImageItemExportVideo.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemExportVideoLarge
            // 
            resourceImageItemExportVideoLarge.Icon = SharedResources.ExportVideo;
            resourceImageItemExportVideoLarge.Image = null;
            resourceImageItemExportVideoLarge.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemExportImage
            // 
            resourceImageItemExportImage.Icon = SharedResources.ExportImage;
            resourceImageItemExportImage.Image = null;
            resourceImageItemExportImage.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemPrint
            // 
            resourceImageItemPrint.Icon = SharedResources.Print;
            resourceImageItemPrint.Image = null;
            resourceImageItemPrint.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout6
            // 
            resourceImageItemLayout6.Icon = SharedResources.LayoutDiv6;
            resourceImageItemLayout6.Image = null;
            resourceImageItemLayout6.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout7
            // 
            resourceImageItemLayout7.Icon = SharedResources.LayoutDiv7;
            resourceImageItemLayout7.Image = null;
            resourceImageItemLayout7.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout8
            // 
            resourceImageItemLayout8.Icon = SharedResources.LayoutDiv8;
            resourceImageItemLayout8.Image = null;
            resourceImageItemLayout8.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout9
            // 
            resourceImageItemLayout9.Icon = SharedResources.LayoutDiv9;
            resourceImageItemLayout9.Image = null;
            resourceImageItemLayout9.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout10
            // 
            resourceImageItemLayout10.Icon = SharedResources.LayoutDiv10;
            resourceImageItemLayout10.Image = null;
            resourceImageItemLayout10.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout13
            // 
            resourceImageItemLayout13.Icon = SharedResources.LayoutDiv13;
            resourceImageItemLayout13.Image = null;
            resourceImageItemLayout13.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout16
            // 
            resourceImageItemLayout16.Icon = SharedResources.LayoutDiv16;
            resourceImageItemLayout16.Image = null;
            resourceImageItemLayout16.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemFullScreenIcon
            // 
            resourceImageItemFullScreenIcon.Icon = SharedResources.FullScreen;
            resourceImageItemFullScreenIcon.Image = null;
            resourceImageItemFullScreenIcon.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemStretch
            // 
            resourceImageItemStretch.Icon = SharedResources.Stretch;
            resourceImageItemStretch.Image = null;
            resourceImageItemStretch.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemCloseAllVideo
            // 
            resourceImageItemCloseAllVideo.Icon = SharedResources.CloseAllCamera;
            resourceImageItemCloseAllVideo.Image = null;
            resourceImageItemCloseAllVideo.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLockTiles
            // 
            resourceImageItemLockTiles.Icon = SharedResources.LockTiles;
            resourceImageItemLockTiles.Image = null;
            resourceImageItemLockTiles.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemOSDDisplay
            // 
            resourceImageItemOSDDisplay.Icon = SharedResources.DisplayOSD;
            resourceImageItemOSDDisplay.Image = null;
            resourceImageItemOSDDisplay.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSaveAlarm
            // 
            resourceImageItemSaveAlarm.Icon = SharedResources.SaveAlarm;
            resourceImageItemSaveAlarm.Image = null;
            resourceImageItemSaveAlarm.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemNewWindow
            // 
            resourceImageItemNewWindow.Icon = SharedResources.NewWindow;
            resourceImageItemNewWindow.Image = null;
            resourceImageItemNewWindow.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAlarmSearch
            // 
            resourceImageItemAlarmSearch.Icon = SharedResources.AlarmSearch;
            resourceImageItemAlarmSearch.Image = null;
            resourceImageItemAlarmSearch.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAlarmFilter
            // 
            resourceImageItemAlarmFilter.Icon = SharedResources.AlarmFilter;
            resourceImageItemAlarmFilter.Image = null;
            resourceImageItemAlarmFilter.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSettings
            // 
            resourceImageItemSettings.Icon = SharedResources.Settings;
            resourceImageItemSettings.Image = null;
            resourceImageItemSettings.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAdminTool
            // 
            resourceImageItemAdminTool.Icon = SharedResources.AdminTool;
            resourceImageItemAdminTool.Image = null;
            resourceImageItemAdminTool.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout64
            // 
            resourceImageItemLayout64.Icon = SharedResources.LayoutDiv64;
            resourceImageItemLayout64.Image = null;
            resourceImageItemLayout64.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout25
            // 
            resourceImageItemLayout25.Icon = SharedResources.LayoutDiv25;
            resourceImageItemLayout25.Image = null;
            resourceImageItemLayout25.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout36
            // 
            resourceImageItemLayout36.Icon = SharedResources.LayoutDiv36;
            resourceImageItemLayout36.Image = null;
            resourceImageItemLayout36.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemShowArt
            // 
            resourceImageItemShowArt.Icon = SharedResources.ShowToolBar;
            resourceImageItemShowArt.Image = null;
            resourceImageItemShowArt.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemHideArt
            // 
            resourceImageItemHideArt.Icon = SharedResources.HideToolBar;
            resourceImageItemHideArt.Image = null;
            resourceImageItemHideArt.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemKeybored
            // 
            resourceImageItemKeybored.Icon = SharedResources.Keyboard;
            resourceImageItemKeybored.Image = null;
            resourceImageItemKeybored.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemFixedLayout
            // 
            resourceImageItemFixedLayout.Icon = SharedResources.FixedLayout;
            resourceImageItemFixedLayout.Image = null;
            resourceImageItemFixedLayout.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSystemStatusView
            // 
            resourceImageItemSystemStatusView.Icon = SharedResources.SystemStatusView;
            resourceImageItemSystemStatusView.Image = null;
            resourceImageItemSystemStatusView.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSaveLayout
            // 
            resourceImageItemSaveLayout.Icon = SharedResources.LayoutSave;
            resourceImageItemSaveLayout.Image = null;
            resourceImageItemSaveLayout.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout1
            // 
            resourceImageItemLayout1.Icon = SharedResources.LayoutDiv1;
            resourceImageItemLayout1.Image = null;
            resourceImageItemLayout1.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAlarmManage
            // 
            resourceImageItemAlarmManage.Icon = SharedResources.AlarmManager;
            resourceImageItemAlarmManage.Image = null;
            resourceImageItemAlarmManage.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAlarmDetail
            // 
            resourceImageItemAlarmDetail.Icon = SharedResources.AlarmDetail;
            resourceImageItemAlarmDetail.Image = null;
            resourceImageItemAlarmDetail.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout49
            // 
            resourceImageItemLayout49.Icon = SharedResources.LayoutDiv49;
            resourceImageItemLayout49.Image = null;
            resourceImageItemLayout49.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemMapLocker
            // 
            resourceImageItemMapLocker.Icon = null;
            resourceImageItemMapLocker.Image = SharedResources.Map_Lock;
            resourceImageItemMapLocker.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLayout12
            // 
            resourceImageItemLayout12.Icon = SharedResources.LayoutDiv12;
            resourceImageItemLayout12.Image = null;
            resourceImageItemLayout12.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemRecognition
            // 
            resourceImageItemRecognition.Icon = SharedResources.Recognition;
            resourceImageItemRecognition.Image = null;
            resourceImageItemRecognition.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAlarmStatic
            // 
            resourceImageItemAlarmStatic.Icon = SharedResources.AlarmStatistics;
            resourceImageItemAlarmStatic.Image = null;
            resourceImageItemAlarmStatic.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAutoMode
            // 
            resourceImageItemAutoMode.Icon = SharedResources.TrackingAutoMode;
            resourceImageItemAutoMode.Image = null;
            resourceImageItemAutoMode.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemMotionMode
            // 
            resourceImageItemMotionMode.Icon = SharedResources.TrackingManualMode;
            resourceImageItemMotionMode.Image = null;
            resourceImageItemMotionMode.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemRecognitionSaveFiles
            // 
            resourceImageItemRecognitionSaveFiles.Icon = SharedResources.RecognitionSavedFiles;
            resourceImageItemRecognitionSaveFiles.Image = null;
            resourceImageItemRecognitionSaveFiles.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemDVRSearch
            // 
            resourceImageItemDVRSearch.Icon = SharedResources.DVRSearch;
            resourceImageItemDVRSearch.Image = null;
            resourceImageItemDVRSearch.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemLiveSearch
            // 
            resourceImageItemLiveSearch.Icon = SharedResources.LiveSearch;
            resourceImageItemLiveSearch.Image = null;
            resourceImageItemLiveSearch.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemMapNameSearch
            // 
            resourceImageItemMapNameSearch.Icon = SharedResources.MapNameSearch;
            resourceImageItemMapNameSearch.Image = null;
            resourceImageItemMapNameSearch.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemRecognitionSearch
            // 
            resourceImageItemRecognitionSearch.Icon = SharedResources.RecognitionSearch;
            resourceImageItemRecognitionSearch.Image = null;
            resourceImageItemRecognitionSearch.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemFailoverSearch
            // 
            resourceImageItemFailoverSearch.Icon = SharedResources.FailoverSearch;
            resourceImageItemFailoverSearch.Image = null;
            resourceImageItemFailoverSearch.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemExportMonitor
            // 
            resourceImageItemExportMonitor.Icon = SharedResources.ExportMonitor;
            resourceImageItemExportMonitor.Image = null;
            resourceImageItemExportMonitor.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemVesIcon
            // 
            resourceImageItemVesIcon.Icon = SharedResources.Ves;
            resourceImageItemVesIcon.Image = null;
            resourceImageItemVesIcon.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemAlarmRecognition
            // 
            resourceImageItemAlarmRecognition.Icon = SharedResources.AlarmRecognition;
            resourceImageItemAlarmRecognition.Image = null;
            resourceImageItemAlarmRecognition.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemKeyGen
            // 
            resourceImageItemKeyGen.Icon = SharedResources.KeyGeneration;
            resourceImageItemKeyGen.Image = null;
            resourceImageItemKeyGen.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemMoveChannel
            // 
            resourceImageItemMoveChannel.Icon = SharedResources.MoveChannel;
            resourceImageItemMoveChannel.Image = null;
            resourceImageItemMoveChannel.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemMoveClick
            // 
            resourceImageItemMoveClick.Icon = SharedResources.MoveClick;
            resourceImageItemMoveClick.Image = null;
            resourceImageItemMoveClick.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemFingerprintWhite
            // 
            resourceImageItemFingerprintWhite.Icon = null;
            resourceImageItemFingerprintWhite.Image = SharedResources.Fingerprint;
            resourceImageItemFingerprintWhite.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemFaceWhite
            // 
            resourceImageItemFaceWhite.Icon = null;
            resourceImageItemFaceWhite.Image = SharedResources.FaceRecognition;
            resourceImageItemFaceWhite.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemTarget
            // 
            resourceImageItemTarget.Icon = null;
            resourceImageItemTarget.Image = SharedResources.Target;
            resourceImageItemTarget.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemGISClient
            // 
            resourceImageItemGISClient.Icon = SharedResources.GISClient;
            resourceImageItemGISClient.Image = null;
            resourceImageItemGISClient.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemEventMonitorClient
            // 
            resourceImageItemEventMonitorClient.Icon = SharedResources.SystemEventMonitor;
            resourceImageItemEventMonitorClient.Image = null;
            resourceImageItemEventMonitorClient.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemFaceRecognition
            // 
            resourceImageItemFaceRecognition.Icon = SharedResources.FaceRecognition1;
            resourceImageItemFaceRecognition.Image = null;
            resourceImageItemFaceRecognition.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemFingerprint
            // 
            resourceImageItemFingerprint.Icon = SharedResources.Fingerprint1;
            resourceImageItemFingerprint.Image = null;
            resourceImageItemFingerprint.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemTarget1
            // 
            resourceImageItemTarget1.Icon = SharedResources.Target1;
            resourceImageItemTarget1.Image = null;
            resourceImageItemTarget1.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSearchMotion
            // 
            resourceImageItemSearchMotion.Icon = SharedResources.Search_Motion;
            resourceImageItemSearchMotion.Image = null;
            resourceImageItemSearchMotion.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSearchPreview
            // 
            resourceImageItemSearchPreview.Icon = SharedResources.Search_Preview;
            resourceImageItemSearchPreview.Image = null;
            resourceImageItemSearchPreview.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSearchSmart
            // 
            resourceImageItemSearchSmart.Icon = SharedResources.Search_Smart;
            resourceImageItemSearchSmart.Image = null;
            resourceImageItemSearchSmart.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSearchTimeLine
            // 
            resourceImageItemSearchTimeLine.Icon = SharedResources.Search_TimeLine;
            resourceImageItemSearchTimeLine.Image = null;
            resourceImageItemSearchTimeLine.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemTreeListAddNode
            // 
            resourceImageItemTreeListAddNode.Icon = SharedResources.TreeList_AddNode1;
            resourceImageItemTreeListAddNode.Image = null;
            resourceImageItemTreeListAddNode.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemTreeListDelNode
            // 
            resourceImageItemTreeListDelNode.Icon = SharedResources.TreeList_DelNode1;
            resourceImageItemTreeListDelNode.Image = null;
            resourceImageItemTreeListDelNode.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemRefresh
            // 
            resourceImageItemRefresh.Icon = SharedResources.Refresh;
            resourceImageItemRefresh.Image = null;
            resourceImageItemRefresh.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemRemoteSetup
            // 
            resourceImageItemRemoteSetup.Icon = SharedResources.Remote_Setup;
            resourceImageItemRemoteSetup.Image = null;
            resourceImageItemRemoteSetup.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemDefaultStream
            // 
            resourceImageItemDefaultStream.Icon = SharedResources.DefaultStream;
            resourceImageItemDefaultStream.Image = null;
            resourceImageItemDefaultStream.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemStream
            // 
            resourceImageItemStream.Icon = SharedResources.Stream;
            resourceImageItemStream.Image = null;
            resourceImageItemStream.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSeqAdd
            // 
            resourceImageItemSeqAdd.Icon = SharedResources.Sequence_add;
            resourceImageItemSeqAdd.Image = null;
            resourceImageItemSeqAdd.ResourceType = typeof(SharedResources);
            // 
            // resourceImageItemSeqRemove
            // 
            resourceImageItemSeqRemove.Icon = SharedResources.Sequence_remove;
            resourceImageItemSeqRemove.Image = null;
            resourceImageItemSeqRemove.ResourceType = typeof(SharedResources);
            //    
            // resourceProvider1
            //    
            resourceProvider1.ResourceImages.Add(resourceImageItemSearch);
            resourceProvider1.ResourceImages.Add(resourceImageItemAlarm);
            resourceProvider1.ResourceImages.Add(resourceImageItemCloseWindow);
            resourceProvider1.ResourceImages.Add(resourceImageItemConfigManager);
            resourceProvider1.ResourceImages.Add(resourceImageItemExit);
            resourceProvider1.ResourceImages.Add(resourceImageItemLive);
            resourceProvider1.ResourceImages.Add(resourceImageItemLobOff);
            resourceProvider1.ResourceImages.Add(resourceImageItemPTZ);
            resourceProvider1.ResourceImages.Add(resourceImageItemHotSpot);
            resourceProvider1.ResourceImages.Add(resourceImageItemMetadata);
            resourceProvider1.ResourceImages.Add(resourceImageItemBookEmarks);
            resourceProvider1.ResourceImages.Add(resourceImageItemAlarmStatus);
            resourceProvider1.ResourceImages.Add(resourceImageItemPlayBack);
            resourceProvider1.ResourceImages.Add(resourceImageItemMapviewer);
            resourceProvider1.ResourceImages.Add(resourceImageItemFullScreen);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout4);
            resourceProvider1.ResourceImages.Add(resourceImageItemExportVideo);
            resourceProvider1.ResourceImages.Add(resourceImageItemExportVideoLarge);
            resourceProvider1.ResourceImages.Add(resourceImageItemExportImage);
            resourceProvider1.ResourceImages.Add(resourceImageItemPrint);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout6);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout7);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout8);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout9);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout10);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout13);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout16);
            resourceProvider1.ResourceImages.Add(resourceImageItemFullScreenIcon);
            resourceProvider1.ResourceImages.Add(resourceImageItemStretch);
            resourceProvider1.ResourceImages.Add(resourceImageItemCloseAllVideo);
            resourceProvider1.ResourceImages.Add(resourceImageItemLockTiles);
            resourceProvider1.ResourceImages.Add(resourceImageItemOSDDisplay);
            resourceProvider1.ResourceImages.Add(resourceImageItemSaveAlarm);
            resourceProvider1.ResourceImages.Add(resourceImageItemNewWindow);
            resourceProvider1.ResourceImages.Add(resourceImageItemAlarmSearch);
            resourceProvider1.ResourceImages.Add(resourceImageItemAlarmFilter);
            resourceProvider1.ResourceImages.Add(resourceImageItemSettings);
            resourceProvider1.ResourceImages.Add(resourceImageItemAdminTool);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout64);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout25);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout36);
            resourceProvider1.ResourceImages.Add(resourceImageItemShowArt);
            resourceProvider1.ResourceImages.Add(resourceImageItemHideArt);
            resourceProvider1.ResourceImages.Add(resourceImageItemKeybored);
            resourceProvider1.ResourceImages.Add(resourceImageItemFixedLayout);
            resourceProvider1.ResourceImages.Add(resourceImageItemSystemStatusView);
            resourceProvider1.ResourceImages.Add(resourceImageItemSaveLayout);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout1);
            resourceProvider1.ResourceImages.Add(resourceImageItemAlarmManage);
            resourceProvider1.ResourceImages.Add(resourceImageItemAlarmDetail);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout49);
            resourceProvider1.ResourceImages.Add(resourceImageItemMapLocker);
            resourceProvider1.ResourceImages.Add(resourceImageItemLayout12);
            resourceProvider1.ResourceImages.Add(resourceImageItemRecognition);
            resourceProvider1.ResourceImages.Add(resourceImageItemAlarmStatic);
            resourceProvider1.ResourceImages.Add(resourceImageItemAutoMode);
            resourceProvider1.ResourceImages.Add(resourceImageItemMotionMode);
            resourceProvider1.ResourceImages.Add(resourceImageItemRecognitionSaveFiles);
            resourceProvider1.ResourceImages.Add(resourceImageItemDVRSearch);
            resourceProvider1.ResourceImages.Add(resourceImageItemLiveSearch);
            resourceProvider1.ResourceImages.Add(resourceImageItemMapNameSearch);
            resourceProvider1.ResourceImages.Add(resourceImageItemRecognitionSearch);
            resourceProvider1.ResourceImages.Add(resourceImageItemFailoverSearch);
            resourceProvider1.ResourceImages.Add(resourceImageItemExportMonitor);
            resourceProvider1.ResourceImages.Add(resourceImageItemVesIcon);
            resourceProvider1.ResourceImages.Add(resourceImageItemAlarmRecognition);
            resourceProvider1.ResourceImages.Add(resourceImageItemKeyGen);
            resourceProvider1.ResourceImages.Add(resourceImageItemMoveChannel);
            resourceProvider1.ResourceImages.Add(resourceImageItemMoveClick);
            resourceProvider1.ResourceImages.Add(resourceImageItemFingerprintWhite);
            resourceProvider1.ResourceImages.Add(resourceImageItemFaceWhite);
            resourceProvider1.ResourceImages.Add(resourceImageItemTarget);
            resourceProvider1.ResourceImages.Add(resourceImageItemGISClient);
            resourceProvider1.ResourceImages.Add(resourceImageItemEventMonitorClient);
            resourceProvider1.ResourceImages.Add(resourceImageItemFaceRecognition);
            resourceProvider1.ResourceImages.Add(resourceImageItemFingerprint);
            resourceProvider1.ResourceImages.Add(resourceImageItemTarget1);
            resourceProvider1.ResourceImages.Add(resourceImageItemSearchMotion);
            resourceProvider1.ResourceImages.Add(resourceImageItemSearchPreview);
            resourceProvider1.ResourceImages.Add(resourceImageItemSearchSmart);
            resourceProvider1.ResourceImages.Add(resourceImageItemSearchTimeLine);
            resourceProvider1.ResourceImages.Add(resourceImageItemTreeListAddNode);
            resourceProvider1.ResourceImages.Add(resourceImageItemTreeListDelNode);
            resourceProvider1.ResourceImages.Add(resourceImageItemRefresh);
            resourceProvider1.ResourceImages.Add(resourceImageItemRemoteSetup);
            resourceProvider1.ResourceImages.Add(resourceImageItemDefaultStream);
            resourceProvider1.ResourceImages.Add(resourceImageItemStream);
            resourceProvider1.ResourceImages.Add(resourceImageItemSeqAdd);
            resourceProvider1.ResourceImages.Add(resourceImageItemSeqRemove);
            //    
            // popupMenu2
            //    
            popupMenu2.Name = "popupMenu2";
            popupMenu2.Ribbon = ribbonMain;
            //    
            // panelConnectionError
            //    
            panelConnectionError.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(panelConnectionError, "panelConnectionError");
            panelConnectionError.Name = "panelConnectionError";
            //    
            // popupMenu3
            //    
            popupMenu3.Name = "popupMenu3";
            popupMenu3.Ribbon = ribbonMain;
            //    
            // popupMenu4
            //    
            popupMenu4.Name = "popupMenu4";
            popupMenu4.Ribbon = ribbonMain;
            //    
            // popupMenu5
            //    
            popupMenu5.Name = "popupMenu5";
            popupMenu5.Ribbon = ribbonMain;
            //    
            // RemoteClientMainForm
            //    
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("RemoteClientMainForm.Appearance.BackColor")));
            this.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("RemoteClientMainForm.Appearance.ForeColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(popupAppMenuButtons);
            this.Controls.Add(panelClientArea);
            this.Controls.Add(panelConnectionError);
            this.Controls.Add(ribbonStatusBar);
            this.Controls.Add(ribbonMain);
            this.KeyPreview = true;
            this.Name = "RemoteClientMainForm";
            this.Ribbon = ribbonMain;
            this.StatusBar = ribbonStatusBar;
            this.Shown += new System.EventHandler(this.RemoteClientMainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appMenuMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(popupAppMenuButtons)).EndInit();
            popupAppMenuButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TileSizeItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecognitionChannelSizeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BrightnessTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContrastTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HueTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecognitionRadioGroupDivisionMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelClientArea)).EndInit();
            panelClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlClientModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindILayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuModuleTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerCritical)).EndInit();
            dockPanelCriticalView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu5)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
