using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTab;
using Teldalia.Client.RemoteClient.Properties;
using Teldalia.Client.Shared.Interfaces;
namespace Teldalia.Client.RemoteClient
{
    public partial class RemoteClientMainForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteClientMainForm));
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem3 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
            DevExpress.XtraBars.Ribbon.GalleryItem galleryItem5 = new DevExpress.XtraBars.Ribbon.GalleryItem();

            this.iRemoteSetup.LargeImageIndex = 84;
            this.iRemoteSetup.Name = "iRemoteSetup";
            this.iRemoteSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRemoteSetup_ItemClick);


            this.iDefaultStream.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iDefaultStream, "iDefaultStream");
            this.iDefaultStream.GroupIndex = 1;
            this.iDefaultStream.Id = 288;
            this.iDefaultStream.ImageIndex = 85;
            this.iDefaultStream.LargeImageIndex = 85;
            this.iDefaultStream.Name = "iDefaultStream";
            this.iDefaultStream.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDefaultStream_ItemClick);
            // 
            // iStream1
            // 
            this.iStream1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iStream1, "iStream1");
            this.iStream1.GroupIndex = 1;
            this.iStream1.Id = 289;
            this.iStream1.ImageIndex = 86;
            this.iStream1.LargeImageIndex = 86;
            this.iStream1.Name = "iStream1";
            this.iStream1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStream1_ItemClick);
            // 
            // iStream2
            // 
            this.iStream2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iStream2, "iStream2");
            this.iStream2.GroupIndex = 1;
            this.iStream2.Id = 290;
            this.iStream2.ImageIndex = 86;
            this.iStream2.LargeImageIndex = 86;
            this.iStream2.Name = "iStream2";
            this.iStream2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStream2_ItemClick);
            // 
            // iAllDefaultStream
            // 
            resources.ApplyResources(this.iAllDefaultStream, "iAllDefaultStream");
            this.iAllDefaultStream.GroupIndex = 1;
            this.iAllDefaultStream.Id = 291;
            this.iAllDefaultStream.ImageIndex = 85;
            this.iAllDefaultStream.LargeImageIndex = 85;
            this.iAllDefaultStream.Name = "iAllDefaultStream";
            this.iAllDefaultStream.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAllDefaultStream_ItemClick);
            // 
            // ribbonPageLive
            // 
            this.ribbonPageLive.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupLiveDisplay, this.ribbonPageGroupStreams, this.ribbonPageGroupLiveSnapshot,
            this.ribbonPageGroupLiveTools, this.ribbonPageGroupUtilities});
            this.ribbonPageLive.KeyTip = "L";
            this.ribbonPageLive.Name = "ribbonPageLive";
            resources.ApplyResources(this.ribbonPageLive, "ribbonPageLive");
            this.ribbonPageLive.Visible = false;
            // 
            // ribbonPageGroupLiveDisplay
            // 
            this.ribbonPageGroupLiveDisplay.ImageIndex = 15;
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iLayout, true, "LA");
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iFullScreen, "FS");
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iAllowStretching, "ST");
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iFixedLayout, "FL");
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iClearAll, "C");
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iShowOSD, "O");
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iLockTiles, "LO");
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iLayoutSave, "SL");
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iMouseAction);
            this.ribbonPageGroupLiveDisplay.ItemLinks.Add(this.iUndockToNewWindow, "U");
            this.ribbonPageGroupLiveDisplay.KeyTip = "DI";
            this.ribbonPageGroupLiveDisplay.Name = "ribbonPageGroupLiveDisplay";
            this.ribbonPageGroupLiveDisplay.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupLiveDisplay, "ribbonPageGroupLiveDisplay");
            // 
            // ribbonPageGroupStreams
            // 
            this.ribbonPageGroupStreams.ItemLinks.Add(this.iDefaultStream);
            this.ribbonPageGroupStreams.ItemLinks.Add(this.iStream1);
            this.ribbonPageGroupStreams.ItemLinks.Add(this.iStream2);
            this.ribbonPageGroupStreams.ItemLinks.Add(this.iAllDefaultStream, true);
            this.ribbonPageGroupStreams.KeyTip = "LS";
            this.ribbonPageGroupStreams.Name = "ribbonPageGroupStreams";
            this.ribbonPageGroupStreams.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupStreams, "ribbonPageGroupStreams");
            // 
            // ribbonPageGroupLiveSnapshot
            // 
            this.ribbonPageGroupLiveSnapshot.ImageIndex = 19;
            this.ribbonPageGroupLiveSnapshot.ItemLinks.Add(this.iPrint, "PR");
            this.ribbonPageGroupLiveSnapshot.ItemLinks.Add(this.iExportImage, "I");
            this.ribbonPageGroupLiveSnapshot.ItemLinks.Add(this.iExporViewImage);
            this.ribbonPageGroupLiveSnapshot.KeyTip = "EO";
            this.ribbonPageGroupLiveSnapshot.Name = "ribbonPageGroupLiveSnapshot";
            this.ribbonPageGroupLiveSnapshot.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupLiveSnapshot, "ribbonPageGroupLiveSnapshot");
            // 
            // ribbonPageGroupLiveTools
            // 
            this.ribbonPageGroupLiveTools.ImageIndex = 7;
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iShowLivePTZToolbar, "PT");
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iShowLiveHotspotToolbar, "H");
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iShowLiveSearchToolbar, "SE");
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iShowLiveAlarmToolbar, "A");
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iVideoDetection, "V");
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iShowLiveMetadataToolbar, "M");
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iRecognitions);
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iLiveRecognition, "R");
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iTrackingAutoMode, "TR");
            this.ribbonPageGroupLiveTools.ItemLinks.Add(this.iTrackingManualMode, "TA");
            this.ribbonPageGroupLiveTools.KeyTip = "LT";
            this.ribbonPageGroupLiveTools.Name = "ribbonPageGroupLiveTools";
            this.ribbonPageGroupLiveTools.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupLiveTools, "ribbonPageGroupLiveTools");
            // 
            // ribbonPageGroupUtilities
            // 
            this.ribbonPageGroupUtilities.ItemLinks.Add(this.iSearch);
            this.ribbonPageGroupUtilities.ItemLinks.Add(this.iSystemEventMonitor, true);
            this.ribbonPageGroupUtilities.ItemLinks.Add(this.iConfigManager);
            this.ribbonPageGroupUtilities.ItemLinks.Add(this.iRemoteSetup);
            this.ribbonPageGroupUtilities.KeyTip = "LF";
            this.ribbonPageGroupUtilities.Name = "ribbonPageGroupUtilities";
            this.ribbonPageGroupUtilities.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupUtilities, "ribbonPageGroupUtilities");
            // 
            // ribbonPageSearch
            // 
            this.ribbonPageSearch.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupOpenNewTab, this.ribbonPageGroupSearchMethod,
            this.ribbonPageGroupSearchDisplay, this.ribbonPageGroupSearchSpecific, this.ribbonPageGroupSearchExport,
            this.ribbonPageGroupSearchFailover,
            this.ribbonPageGroup3});
            this.ribbonPageSearch.KeyTip = "S";
            this.ribbonPageSearch.Name = "ribbonPageSearch";
            resources.ApplyResources(this.ribbonPageSearch, "ribbonPageSearch");
            this.ribbonPageSearch.Visible = false;
            // 
            // ribbonPageGroupOpenNewTab
            // 
            this.ribbonPageGroupOpenNewTab.ImageIndex = 5;
            this.ribbonPageGroupOpenNewTab.ItemLinks.Add(this.iLive, "NE");
            this.ribbonPageGroupOpenNewTab.ItemLinks.Add(this.iSearch, "NW");
            this.ribbonPageGroupOpenNewTab.ItemLinks.Add(this.iAlarms, "NA");
            this.ribbonPageGroupOpenNewTab.ItemLinks.Add(this.iMore, "MO");
            this.ribbonPageGroupOpenNewTab.KeyTip = "OP";
            this.ribbonPageGroupOpenNewTab.Name = "ribbonPageGroupOpenNewTab";
            this.ribbonPageGroupOpenNewTab.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupOpenNewTab, "ribbonPageGroupOpenNewTab");
            this.ribbonPageGroupOpenNewTab.Visible = false;
            // 
            // ribbonPageGroupSearchMethod
            // 
            this.ribbonPageGroupSearchMethod.ItemLinks.Add(this.iSearchTimeLine, true, "ST");
            this.ribbonPageGroupSearchMethod.ItemLinks.Add(this.iSearchMotion, "SM");
            this.ribbonPageGroupSearchMethod.ItemLinks.Add(this.iSearchPreview, "SP");
            this.ribbonPageGroupSearchMethod.ItemLinks.Add(this.iSearchSmart, "SS");
            this.ribbonPageGroupSearchMethod.KeyTip = "SM";
            this.ribbonPageGroupSearchMethod.Name = "ribbonPageGroupSearchMethod";
            this.ribbonPageGroupSearchMethod.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupSearchMethod, "ribbonPageGroupSearchMethod");
            // 
            // ribbonPageGroupSearchDisplay
            // 
            this.ribbonPageGroupSearchDisplay.ImageIndex = 15;
            this.ribbonPageGroupSearchDisplay.ItemLinks.Add(this.iLayout, true, "LY");
            this.ribbonPageGroupSearchDisplay.ItemLinks.Add(this.iFullScreen, "FU");
            this.ribbonPageGroupSearchDisplay.ItemLinks.Add(this.iAllowStretching, "S");
            this.ribbonPageGroupSearchDisplay.ItemLinks.Add(this.iFixedLayout, "FI");
            this.ribbonPageGroupSearchDisplay.ItemLinks.Add(this.iClearAll, "CA");
            this.ribbonPageGroupSearchDisplay.ItemLinks.Add(this.iShowOSD, "OS");
            this.ribbonPageGroupSearchDisplay.ItemLinks.Add(this.iUndockToNewWindow, "U");
            this.ribbonPageGroupSearchDisplay.KeyTip = "DO";
            this.ribbonPageGroupSearchDisplay.Name = "ribbonPageGroupSearchDisplay";
            this.ribbonPageGroupSearchDisplay.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupSearchDisplay, "ribbonPageGroupSearchDisplay");
            // 
            // ribbonPageGroupSearchSpecific
            // 
            this.ribbonPageGroupSearchSpecific.AllowTextClipping = false;
            this.ribbonPageGroupSearchSpecific.ImageIndex = 8;
            this.ribbonPageGroupSearchSpecific.ItemLinks.Add(this.iSearchEffects, "EF");
            this.ribbonPageGroupSearchSpecific.ItemLinks.Add(this.iShowLiveHotspotToolbar, "HO");
            this.ribbonPageGroupSearchSpecific.KeyTip = "CS";
            this.ribbonPageGroupSearchSpecific.Name = "ribbonPageGroupSearchSpecific";
            this.ribbonPageGroupSearchSpecific.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupSearchSpecific, "ribbonPageGroupSearchSpecific");
            // 
            // ribbonPageGroupSearchExport
            // 
            this.ribbonPageGroupSearchExport.ImageIndex = 19;
            this.ribbonPageGroupSearchExport.ItemLinks.Add(this.iPrint, "PR");
            this.ribbonPageGroupSearchExport.ItemLinks.Add(this.iVideoClip, "VC");
            this.ribbonPageGroupSearchExport.ItemLinks.Add(this.iExportImage, "IM");
            this.ribbonPageGroupSearchExport.ItemLinks.Add(this.iShowSearchBookmarkToolbar, true, "BO");
            this.ribbonPageGroupSearchExport.KeyTip = "PE";
            this.ribbonPageGroupSearchExport.Name = "ribbonPageGroupSearchExport";
            this.ribbonPageGroupSearchExport.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupSearchExport, "ribbonPageGroupSearchExport");
            // 
            // ribbonPageGroupSearchFailover
            // 
            this.ribbonPageGroupSearchFailover.AllowTextClipping = false;
            this.ribbonPageGroupSearchFailover.ItemLinks.Add(this.iFailoverSearch);
            this.ribbonPageGroupSearchFailover.Name = "ribbonPageGroupSearchFailover";
            this.ribbonPageGroupSearchFailover.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupSearchFailover, "ribbonPageGroupSearchFailover");

            this.ribbonPageGroup3.ItemLinks.Add(this.iLive);
            this.ribbonPageGroup3.ItemLinks.Add(this.iSystemEventMonitor, true);
            this.ribbonPageGroup3.ItemLinks.Add(this.iConfigManager);
            this.ribbonPageGroup3.KeyTip = "SF";
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            // 
            // ribbonPageAlarms
            // 
            this.ribbonPageAlarms.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupOpenNewTab, this.ribbonPageGroupDisplayOption, this.ribbonPageGroupOptions, this.ribbonPageGroupAlarmTools});
            this.ribbonPageAlarms.KeyTip = "A";
            this.ribbonPageAlarms.Name = "ribbonPageAlarms";
            resources.ApplyResources(this.ribbonPageAlarms, "ribbonPageAlarms");
            this.ribbonPageAlarms.Visible = false;
            // 
            // ribbonPageGroupDisplayOption
            // 
            this.ribbonPageGroupDisplayOption.AllowTextClipping = false;
            this.ribbonPageGroupDisplayOption.ImageIndex = 14;
            this.ribbonPageGroupDisplayOption.ItemLinks.Add(this.iFullScreenAlarmsStatusToolbar, "FS");
            this.ribbonPageGroupDisplayOption.ItemLinks.Add(this.iUndockToNewWindow, "UN");
            this.ribbonPageGroupDisplayOption.ItemLinks.Add(this.barEditItemTileSize, "T");
            this.ribbonPageGroupDisplayOption.ItemLinks.Add(this.iStatistic, "ST");
            this.ribbonPageGroupDisplayOption.ItemLinks.Add(this.iAlarmExport);
            this.ribbonPageGroupDisplayOption.ItemLinks.Add(this.iAlarmThumbnail);
            this.ribbonPageGroupDisplayOption.ItemLinks.Add(this.iSmartAlarmStatisticReport);
            this.ribbonPageGroupDisplayOption.KeyTip = "D";
            this.ribbonPageGroupDisplayOption.Name = "ribbonPageGroupDisplayOption";
            this.ribbonPageGroupDisplayOption.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupDisplayOption, "ribbonPageGroupDisplayOption");
            // 
            // ribbonPageGroupOptions
            // 
            this.ribbonPageGroupOptions.ImageIndex = 32;
            this.ribbonPageGroupOptions.ItemLinks.Add(this.iSaveAlarmToolbar, "SA");
            this.ribbonPageGroupOptions.ItemLinks.Add(this.iReportAlarmToolbar, "G");
            this.ribbonPageGroupOptions.KeyTip = "OO";
            this.ribbonPageGroupOptions.Name = "ribbonPageGroupOptions";
            this.ribbonPageGroupOptions.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupOptions, "ribbonPageGroupOptions");
            // 
            // ribbonPageGroupAlarmTools
            // 
            this.ribbonPageGroupAlarmTools.ImageIndex = 34;
            this.ribbonPageGroupAlarmTools.ItemLinks.Add(this.iSearchAlarmToolbar, "SE");
            this.ribbonPageGroupAlarmTools.ItemLinks.Add(this.iFilterAlarmToolbar, true, "FI");
            this.ribbonPageGroupAlarmTools.KeyTip = "AT";
            this.ribbonPageGroupAlarmTools.Name = "ribbonPageGroupAlarmTools";
            this.ribbonPageGroupAlarmTools.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupAlarmTools, "ribbonPageGroupAlarmTools");
            // 
            // ribbonPageMap
            // 
            this.ribbonPageMap.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupOpenNewTab,
            this.ribbonPageGroupMapToolbars, this.ribbonPageDivisionViewToolbars, this.ribbonPageZoom});
            this.ribbonPageMap.KeyTip = "MA";
            this.ribbonPageMap.Name = "ribbonPageMap";
            resources.ApplyResources(this.ribbonPageMap, "ribbonPageMap");
            this.ribbonPageMap.Visible = false;
            // 
            // ribbonPageGroupMapToolbars
            // 
            this.ribbonPageGroupMapToolbars.ImageIndex = 14;
            this.ribbonPageGroupMapToolbars.ItemLinks.Add(this.iFullScreen, "F");
            this.ribbonPageGroupMapToolbars.ItemLinks.Add(this.iUndockToNewWindow, "U");
            this.ribbonPageGroupMapToolbars.ItemLinks.Add(this.iYahooMapLock, "Y");
            this.ribbonPageGroupMapToolbars.ItemLinks.Add(this.iYahooMapSearch);
            this.ribbonPageGroupMapToolbars.ItemLinks.Add(this.iShowMapYahooToolbar, "MA");
            this.ribbonPageGroupMapToolbars.ItemLinks.Add(this.iShowMapImageToolbar, true, "MP");
            this.ribbonPageGroupMapToolbars.KeyTip = "LAYOUT";
            this.ribbonPageGroupMapToolbars.Name = "ribbonPageGroupMapToolbars";
            this.ribbonPageGroupMapToolbars.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupMapToolbars, "ribbonPageGroupMapToolbars");
            // 
            // ribbonPageDivisionViewToolbars
            // 
            this.ribbonPageDivisionViewToolbars.ItemLinks.Add(this.iLayout);
            this.ribbonPageDivisionViewToolbars.ItemLinks.Add(this.iClearAll);
            this.ribbonPageDivisionViewToolbars.ItemLinks.Add(this.iMapDivisionViewer);
            this.ribbonPageDivisionViewToolbars.Name = "ribbonPageDivisionViewToolbars";
            this.ribbonPageDivisionViewToolbars.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageDivisionViewToolbars, "ribbonPageDivisionViewToolbars");
            // 
            // ribbonPageZoom
            // 
            this.ribbonPageZoom.ItemLinks.Add(this.iZoomIn);
            this.ribbonPageZoom.ItemLinks.Add(this.iZoomOut);
            this.ribbonPageZoom.ItemLinks.Add(this.iFitTheMap);
            this.ribbonPageZoom.ItemLinks.Add(this.iSynchronization);
            this.ribbonPageZoom.Name = "ribbonPageZoom";
            resources.ApplyResources(this.ribbonPageZoom, "ribbonPageZoom");
            // 
            // ribbonPageRecognition
            // 
            this.ribbonPageRecognition.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupNormalOption, this.ribbonPageGroupRecognitionSnapshot, this.ribbonPageGroupRecognitionInfomation,
            this.ribbonPageGroupAutoRecognition});
            this.ribbonPageRecognition.KeyTip = "R";
            this.ribbonPageRecognition.Name = "ribbonPageRecognition";
            resources.ApplyResources(this.ribbonPageRecognition, "ribbonPageRecognition");
            this.ribbonPageRecognition.Visible = false;
            // 
            // ribbonPageGroupNormalOption
            // 
            this.ribbonPageGroupNormalOption.ItemLinks.Add(this.iFullScreen, "F");
            this.ribbonPageGroupNormalOption.ItemLinks.Add(this.iUndockToNewWindow, "U");
            this.ribbonPageGroupNormalOption.ItemLinks.Add(this.iRecognitionLoadView, "L");
            this.ribbonPageGroupNormalOption.ItemLinks.Add(this.iRecognitionSearch, "SA");
            this.ribbonPageGroupNormalOption.ItemLinks.Add(this.iRecognitionDivisionMode, "D");
            this.ribbonPageGroupNormalOption.ItemLinks.Add(this.iRecognitionExternalProgram);
            this.ribbonPageGroupNormalOption.ItemLinks.Add(this.barEditItemRecognitionSize, "CH");
            this.ribbonPageGroupNormalOption.KeyTip = "SE";
            this.ribbonPageGroupNormalOption.Name = "ribbonPageGroupNormalOption";
            this.ribbonPageGroupNormalOption.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupNormalOption, "ribbonPageGroupNormalOption");
            // 
            // ribbonPageGroupRecognitionSnapshot
            // 
            this.ribbonPageGroupRecognitionSnapshot.ItemLinks.Add(this.iPrint, "P");
            this.ribbonPageGroupRecognitionSnapshot.ItemLinks.Add(this.iExportImage, "I");
            this.ribbonPageGroupRecognitionSnapshot.KeyTip = "SN";
            this.ribbonPageGroupRecognitionSnapshot.Name = "ribbonPageGroupRecognitionSnapshot";
            this.ribbonPageGroupRecognitionSnapshot.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupRecognitionSnapshot, "ribbonPageGroupRecognitionSnapshot");
            // 
            // ribbonPageGroupRecognitionInfomation
            // 
            this.ribbonPageGroupRecognitionInfomation.AllowTextClipping = false;
            this.ribbonPageGroupRecognitionInfomation.ItemLinks.Add(this.iLoadLastData);
            this.ribbonPageGroupRecognitionInfomation.ItemLinks.Add(this.iRecognitionLogView);
            this.ribbonPageGroupRecognitionInfomation.Name = "ribbonPageGroupRecognitionInfomation";
            this.ribbonPageGroupRecognitionInfomation.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupRecognitionInfomation, "ribbonPageGroupRecognitionInfomation");
            // 
            // ribbonPageGroupAutoRecognition
            // 
            this.ribbonPageGroupAutoRecognition.ItemLinks.Add(this.iStartAutoRecognition);
            this.ribbonPageGroupAutoRecognition.ItemLinks.Add(this.iStopAutoRecognition);
            this.ribbonPageGroupAutoRecognition.ItemLinks.Add(this.iAutoRecognitionSetting);
            this.ribbonPageGroupAutoRecognition.ItemLinks.Add(this.iAutoRecognitionSchedule);
            this.ribbonPageGroupAutoRecognition.Name = "ribbonPageGroupAutoRecognition";
            resources.ApplyResources(this.ribbonPageGroupAutoRecognition, "ribbonPageGroupAutoRecognition");
            this.ribbonPageGroupAutoRecognition.Visible = false;
            // 
            // ribbonPageDVRSearch
            // 
            this.ribbonPageDVRSearch.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDVRSearchDisplay, this.ribbonPageGroupDVRSearchSpecific
            });
            this.ribbonPageDVRSearch.Name = "ribbonPageDVRSearch";
            resources.ApplyResources(this.ribbonPageDVRSearch, "ribbonPageDVRSearch");
            this.ribbonPageDVRSearch.Visible = false;
            // 
            // ribbonPageGroupDVRSearchDisplay
            // 
            this.ribbonPageGroupDVRSearchDisplay.ImageIndex = 15;
            this.ribbonPageGroupDVRSearchDisplay.ItemLinks.Add(this.iLayout, true, "LD");
            this.ribbonPageGroupDVRSearchDisplay.ItemLinks.Add(this.iFullScreen, "FD");
            this.ribbonPageGroupDVRSearchDisplay.ItemLinks.Add(this.iClearAll, "CD");
            this.ribbonPageGroupDVRSearchDisplay.ItemLinks.Add(this.iUndockToNewWindow, "U");
            this.ribbonPageGroupDVRSearchDisplay.KeyTip = "DDO";
            this.ribbonPageGroupDVRSearchDisplay.Name = "ribbonPageGroupDVRSearchDisplay";
            this.ribbonPageGroupDVRSearchDisplay.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupDVRSearchDisplay, "ribbonPageGroupDVRSearchDisplay");
            // 
            // ribbonPageGroupDVRSearchSpecific
            // 
            this.ribbonPageGroupDVRSearchSpecific.AllowTextClipping = false;
            this.ribbonPageGroupDVRSearchSpecific.ItemLinks.Add(this.iPrint, "PD");
            this.ribbonPageGroupDVRSearchSpecific.ItemLinks.Add(this.iVideoClip, "VD");
            this.ribbonPageGroupDVRSearchSpecific.ItemLinks.Add(this.iExportImage, "ID");
            this.ribbonPageGroupDVRSearchSpecific.Name = "ribbonPageGroupDVRSearchSpecific";
            this.ribbonPageGroupDVRSearchSpecific.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupDVRSearchSpecific, "ribbonPageGroupDVRSearchSpecific");
            // 
            // ribbonPageVES
            // 
            this.ribbonPageVES.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1
            });
            this.ribbonPageVES.Name = "ribbonPageVES";
            resources.ApplyResources(this.ribbonPageVES, "ribbonPageVES");
            this.ribbonPageVES.Visible = false;
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.iVesData);
            this.ribbonPageGroup1.ItemLinks.Add(this.iVesStatistics);
            this.ribbonPageGroup1.ItemLinks.Add(this.iWebPage);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPageRiverEye
            // 
            this.ribbonPageRiverEye.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupRiverEyeDisplay, this.ribbonPageGroupRiverEyeSnapshot, this.ribbonPageGroupRiverEyeLiveTools
            });
            this.ribbonPageRiverEye.Name = "ribbonPageRiverEye";
            resources.ApplyResources(this.ribbonPageRiverEye, "ribbonPageRiverEye");
            this.ribbonPageRiverEye.Visible = false;
            // 
            // ribbonPageGroupRiverEyeDisplay
            // 
            this.ribbonPageGroupRiverEyeDisplay.ItemLinks.Add(this.iFullScreen, "F");
            this.ribbonPageGroupRiverEyeDisplay.ItemLinks.Add(this.iAllowStretching, "ST");
            this.ribbonPageGroupRiverEyeDisplay.ItemLinks.Add(this.iClearAll, "C");
            this.ribbonPageGroupRiverEyeDisplay.Name = "ribbonPageGroupRiverEyeDisplay";
            this.ribbonPageGroupRiverEyeDisplay.ShowCaptionButton = false;
            // 
            // ribbonPageGroupRiverEyeSnapshot
            // 
            this.ribbonPageGroupRiverEyeSnapshot.ItemLinks.Add(this.iPrint, "PR");
            this.ribbonPageGroupRiverEyeSnapshot.ItemLinks.Add(this.iExportImage, "I");
            this.ribbonPageGroupRiverEyeSnapshot.Name = "ribbonPageGroupRiverEyeSnapshot";
            this.ribbonPageGroupRiverEyeSnapshot.ShowCaptionButton = false;
            // 
            // ribbonPageGroupRiverEyeLiveTools
            // 
            this.ribbonPageGroupRiverEyeLiveTools.ItemLinks.Add(this.iShowLivePTZToolbar, "PT");
            this.ribbonPageGroupRiverEyeLiveTools.ItemLinks.Add(this.iShowLiveHotspotToolbar, "H");
            this.ribbonPageGroupRiverEyeLiveTools.Name = "ribbonPageGroupRiverEyeLiveTools";
            this.ribbonPageGroupRiverEyeLiveTools.ShowCaptionButton = false;
            // 
            // ribbonPageApplication
            // 
            this.ribbonPageApplication.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonGroupOption, this.ribbonGroupClean, this.ribbonGroupBackupViewer
            });
            this.ribbonPageApplication.KeyTip = "T";
            this.ribbonPageApplication.Name = "ribbonPageApplication";
            resources.ApplyResources(this.ribbonPageApplication, "ribbonPageApplication");
            // 
            // ribbonGroupOption
            // 
            this.ribbonGroupOption.AllowMinimize = false;
            this.ribbonGroupOption.AllowTextClipping = false;
            this.ribbonGroupOption.ImageIndex = 36;
            this.ribbonGroupOption.ItemLinks.Add(this.iOption, "R");
            this.ribbonGroupOption.ItemLinks.Add(this.iCriticalSystemView, "SS");
            this.ribbonGroupOption.KeyTip = "AP";
            this.ribbonGroupOption.Name = "ribbonGroupOption";
            this.ribbonGroupOption.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonGroupOption, "ribbonGroupOption");
            this.ribbonGroupOption.Visible = false;
            // 
            // ribbonGroupClean
            // 
            this.ribbonGroupClean.AllowMinimize = false;
            this.ribbonGroupClean.AllowTextClipping = false;
            this.ribbonGroupClean.ItemLinks.Add(this.iSimpleView, "SI");
            this.ribbonGroupClean.ItemLinks.Add(this.iAdvancedView, "AD");
            this.ribbonGroupClean.ItemLinks.Add(this.ribbonGalleryBarItem1);
            this.ribbonGroupClean.KeyTip = "VM";
            this.ribbonGroupClean.Name = "ribbonGroupClean";
            this.ribbonGroupClean.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonGroupClean, "ribbonGroupClean");
            // 
            // ribbonGroupBackupViewer
            // 
            this.ribbonGroupBackupViewer.AllowMinimize = false;
            this.ribbonGroupBackupViewer.AllowTextClipping = false;
            this.ribbonGroupBackupViewer.ItemLinks.Add(this.iBVKeyGeneration);
            this.ribbonGroupBackupViewer.KeyTip = "BV";
            this.ribbonGroupBackupViewer.Name = "ribbonGroupBackupViewer";
            this.ribbonGroupBackupViewer.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonGroupBackupViewer, "ribbonGroupBackupViewer");
            this.ribbonGroupBackupViewer.Visible = false;
            // 
            // ribbonPageWindows
            // 
            this.ribbonPageWindows.KeyTip = "W";
            this.ribbonPageWindows.Name = "ribbonPageWindows";
            resources.ApplyResources(this.ribbonPageWindows, "ribbonPageWindows");
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AllowFocused = false;
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit1.UseParentBackground = true;
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.UseParentBackground = true;
            // 
            // repositoryItemCheckEdit3
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.UseParentBackground = true;
            // 
            // repositoryItemCheckEdit4
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // repositoryItemTrackBar1
            // 
            this.repositoryItemTrackBar1.Name = "repositoryItemTrackBar1";
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.Appearance.Options.UseFont = true;
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            this.repositoryItemZoomTrackBar1.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // repositoryItemZoomTrackBar2
            // 
            this.repositoryItemZoomTrackBar2.Name = "repositoryItemZoomTrackBar2";
            this.repositoryItemZoomTrackBar2.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.UseParentBackground = true;
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.UseParentBackground = true;
            // 

            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTrackBar2
            // 
            this.repositoryItemTrackBar2.Name = "repositoryItemTrackBar2"; 
            // 
            // BrightnessTrackBar
            // 
            this.BrightnessTrackBar.AllowFocused = false;
            this.BrightnessTrackBar.Maximum = 255;
            this.BrightnessTrackBar.Name = "BrightnessTrackBar";
            this.BrightnessTrackBar.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // ContrastTrackBar
            // 
            this.ContrastTrackBar.Maximum = 255;
            this.ContrastTrackBar.Name = "ContrastTrackBar";
            this.ContrastTrackBar.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // HueTrackBar
            // 
            this.HueTrackBar.Maximum = 255;
            this.HueTrackBar.Name = "HueTrackBar";
            this.HueTrackBar.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // SaturationTrackBar
            // 
            this.SaturationTrackBar.Maximum = 255;
            this.SaturationTrackBar.Name = "SaturationTrackBar";
            this.SaturationTrackBar.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            // 
            // repositoryItemTextEdit3
            // 
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // repositoryItemTrackBar3
            // 
            this.repositoryItemTrackBar3.Name = "repositoryItemTrackBar3";
            // 
            // repositoryItemCheckEdit5
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit5, "repositoryItemCheckEdit5");
            this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
            this.repositoryItemCheckEdit5.UseParentBackground = true;
            // 
            // RecognitionRadioGroupDivisionMode
            // 
            this.RecognitionRadioGroupDivisionMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RecognitionRadioGroupDivisionMode.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("RecognitionRadioGroupDivisionMode.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("RecognitionRadioGroupDivisionMode.Items1"))});
            this.RecognitionRadioGroupDivisionMode.Name = "RecognitionRadioGroupDivisionMode";
            this.RecognitionRadioGroupDivisionMode.UseParentBackground = true;

            // ribbonStatusBar
            // 
            this.ribbonStatusBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.ribbonStatusBar.ItemLinks.Add(this.iCurrentUser);
            this.ribbonStatusBar.ItemLinks.Add(this.iReciveMessage);
            this.ribbonStatusBar.ItemLinks.Add(this.iTime);
            this.ribbonStatusBar.ItemLinks.Add(this.iShowResourse);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbonMain;
            // 
            // panelClientArea
            // 
            this.panelClientArea.Controls.Add(this.tabControlClientModules);
            this.panelClientArea.Controls.Add(this.pageResourceView1);
            resources.ApplyResources(this.panelClientArea, "panelClientArea");
            this.panelClientArea.Name = "panelClientArea";
            // 
            // tabControlClientModules
            // 
            this.tabControlClientModules.AllowDrop = true;
            resources.ApplyResources(this.tabControlClientModules, "tabControlClientModules");
            this.tabControlClientModules.Name = "tabControlClientModules";
            this.tabControlClientModules.CloseButtonClick += new System.EventHandler(this.tabControlClientModules_CloseButtonClick);
            this.tabControlClientModules.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlClientModules_MouseUp);
            this.tabControlClientModules.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlClientModules_SelectedPageChanged);
            this.tabControlClientModules.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlClientModules_MouseMove);
            this.tabControlClientModules.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlClientModules_MouseDown);
            // 
            // pageResourceView1
            // 
            this.pageResourceView1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pageResourceView1, "pageResourceView1");
            this.pageResourceView1.Name = "pageResourceView1";
            // 
            // bindILayout
            // 
            this.bindILayout.DataSource = typeof(Teldalia.Common.Entities.Layout);
            // 
            // rgViewLayout
            // 
            resources.ApplyResources(this.rgViewLayout, "rgViewLayout");
            galleryItemGroup1.Caption = Teldalia.Client.RemoteClient.Properties.Resources.LayoutToolTip;
            galleryItem1.HoverImageIndex = 0;
            galleryItem1.ImageIndex = 0;
            galleryItem2.HoverImageIndex = 0;
            galleryItem2.ImageIndex = 0;
            galleryItem3.HoverImageIndex = 0;
            galleryItem3.ImageIndex = 0;
            galleryItem4.HoverImageIndex = 0;
            galleryItem4.ImageIndex = 0;
            galleryItem5.HoverImageIndex = 0;
            galleryItem5.ImageIndex = 0;
            galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
            galleryItem1,
            galleryItem2,
            galleryItem3,
            galleryItem4,
            galleryItem5});
            this.rgViewLayout.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.rgViewLayout.Gallery.HoverImageSize = new System.Drawing.Size(48, 48);
            this.rgViewLayout.Gallery.ImageSize = new System.Drawing.Size(32, 32);
            this.rgViewLayout.Id = -1;
            this.rgViewLayout.Name = "rgViewLayout";
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 14;
            this.barButtonItem2.LargeImageIndex = 0;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // popupMenuModuleTab
            // 
            this.popupMenuModuleTab.ItemLinks.Add(this.iUndockTab, "U");
            this.popupMenuModuleTab.ItemLinks.Add(this.iEditTabName, "E");
            this.popupMenuModuleTab.Name = "popupMenuModuleTab";
            this.popupMenuModuleTab.Ribbon = this.ribbonMain;
            // 
            // dockManagerCritical
            // 
            this.dockManagerCritical.Controller = this.customBarAndDockingController1;
            this.dockManagerCritical.Form = this;
            this.dockManagerCritical.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelCriticalView});
            this.dockManagerCritical.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockPanelCriticalView.Appearance.Options.UseFont = true;
            this.dockPanelCriticalView.Controls.Add(this.dockPanel1_Container);
            this.dockPanelCriticalView.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockPanelCriticalView.FloatLocation = new System.Drawing.Point(345, 86);
            this.dockPanelCriticalView.FloatSize = new System.Drawing.Size(907, 810);
            resources.ApplyResources(this.dockPanelCriticalView, "dockPanelCriticalView");
            this.dockPanelCriticalView.ID = new System.Guid("7f12afa0-6e0b-4ede-8722-b42f58562ba7");
            this.dockPanelCriticalView.Name = "dockPanelCriticalView";
            this.dockPanelCriticalView.OriginalSize = new System.Drawing.Size(0, 0);
            this.dockPanelCriticalView.SavedIndex = 0;
            this.dockPanelCriticalView.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelCriticalView.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelCriticalView_ClosedPanel);
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonMain;
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.largeImageCollection;
            this.resourceProvider1.ImageList = null;
        }
    }
}
