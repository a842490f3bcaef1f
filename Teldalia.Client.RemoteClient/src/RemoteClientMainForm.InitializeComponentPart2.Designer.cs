namespace Teldalia.Client.RemoteClient
{
    partial class RemoteClientMainForm
    {


        #region Windows Form Designer generated code
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteClientMainForm));
            this.miDiv12.Tag = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.miDiv12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv12_ItemClick);
            resources.ApplyResources(this.miDiv13, "miDiv13");
            this.miDiv13.Id = 57;
            this.miDiv13.ImageIndex = 25;
            this.miDiv13.LargeImageIndex = 25;
            this.miDiv13.Name = "miDiv13";
            this.miDiv13.Tag = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.miDiv13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv13_ItemClick);
            resources.ApplyResources(this.miDiv16, "miDiv16");
            this.miDiv16.Id = 58;
            this.miDiv16.ImageIndex = 26;
            this.miDiv16.LargeImageIndex = 26;
            this.miDiv16.Name = "miDiv16";
            this.miDiv16.Tag = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.miDiv16.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv16_ItemClick);
            resources.ApplyResources(this.miDiv25, "miDiv25");
            this.miDiv25.Id = 201;
            this.miDiv25.ImageIndex = 39;
            this.miDiv25.LargeImageIndex = 39;
            this.miDiv25.Name = "miDiv25";
            this.miDiv25.Tag = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.miDiv25.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv25_ItemClick);
            resources.ApplyResources(this.miDiv36, "miDiv36");
            this.miDiv36.Id = 200;
            this.miDiv36.ImageIndex = 40;
            this.miDiv36.LargeImageIndex = 40;
            this.miDiv36.Name = "miDiv36";
            this.miDiv36.Tag = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.miDiv36.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv36_ItemClick);
            resources.ApplyResources(this.miDiv49, "miDiv49");
            this.miDiv49.Id = 213;
            this.miDiv49.ImageIndex = 50;
            this.miDiv49.LargeImageIndex = 50;
            this.miDiv49.Name = "miDiv49";
            this.miDiv49.Tag = new decimal(new int[] {
            49,
            0,
            0,
            0});
            this.miDiv49.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv49_ItemClick);
            resources.ApplyResources(this.miDiv64, "miDiv64");
            this.miDiv64.Id = 86;
            this.miDiv64.ImageIndex = 38;
            this.miDiv64.LargeImageIndex = 38;
            this.miDiv64.Name = "miDiv64";
            this.miDiv64.Tag = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.miDiv64.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDiv64_ItemClick);
            resources.ApplyResources(this.iClearAll1, "iClearAll1");
            this.iClearAll1.Id = 65;
            this.iClearAll1.ImageIndex = 29;
            this.iClearAll1.LargeImageIndex = 29;
            this.iClearAll1.Name = "iClearAll1";
            resources.ApplyResources(this.iZoomButtons, "iZoomButtons");
            this.iZoomButtons.Id = 67;
            this.iZoomButtons.ItemLinks.Add(this.iDigitalZoomIn);
            this.iZoomButtons.ItemLinks.Add(this.iDigitalZoomOut);
            this.iZoomButtons.ItemLinks.Add(this.iDigitalZoomUnDo);
            this.iZoomButtons.Name = "iZoomButtons";
            resources.ApplyResources(this.iDigitalZoomIn, "iDigitalZoomIn");
            this.iDigitalZoomIn.Id = 68;
            this.iDigitalZoomIn.Name = "iDigitalZoomIn";
            resources.ApplyResources(this.iDigitalZoomOut, "iDigitalZoomOut");
            this.iDigitalZoomOut.Id = 69;
            this.iDigitalZoomOut.Name = "iDigitalZoomOut";
            resources.ApplyResources(this.iDigitalZoomUnDo, "iDigitalZoomUnDo");
            this.iDigitalZoomUnDo.Id = 70;
            this.iDigitalZoomUnDo.Name = "iDigitalZoomUnDo";
            resources.ApplyResources(this.iPrint, "iPrint");
            this.iPrint.Id = 72;
            this.iPrint.ImageIndex = 19;
            this.iPrint.LargeImageIndex = 19;
            this.iPrint.Name = "iPrint";
            this.iPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iPrint_ItemClick);
            resources.ApplyResources(this.iVideoClip, "iVideoClip");
            this.iVideoClip.Id = 73;
            this.iVideoClip.ImageIndex = 16;
            this.iVideoClip.LargeImageIndex = 16;
            this.iVideoClip.Name = "iVideoClip";
            this.iVideoClip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVideoClip_ItemClick);
            resources.ApplyResources(this.iExportImage, "iExportImage");
            this.iExportImage.Id = 74;
            this.iExportImage.ImageIndex = 18;
            this.iExportImage.LargeImageIndex = 18;
            this.iExportImage.Name = "iExportImage";
            this.iExportImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportImage_ItemClick);
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 92;
            this.barButtonItem1.Name = "barButtonItem1";
            this.iShowMapImageToolbar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            resources.ApplyResources(this.iShowMapImageToolbar, "iShowMapImageToolbar");
            this.iShowMapImageToolbar.Id = 95;
            this.iShowMapImageToolbar.ImageIndex = 13;
            this.iShowMapImageToolbar.LargeImageIndex = 13;
            this.iShowMapImageToolbar.Name = "iShowMapImageToolbar";
            this.iShowMapImageToolbar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iShowMapImageToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowMapGroupToolbar_ItemClick);
            resources.ApplyResources(this.iSimpleView, "iSimpleView");
            this.iSimpleView.Id = 101;
            this.iSimpleView.ImageIndex = 42;
            this.iSimpleView.LargeImageIndex = 42;
            this.iSimpleView.Name = "iSimpleView";
            this.iSimpleView.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iSimpleView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSimpleView_ItemClick);
            resources.ApplyResources(this.iAdvancedView, "iAdvancedView");
            this.iAdvancedView.Id = 104;
            this.iAdvancedView.ImageIndex = 41;
            this.iAdvancedView.LargeImageIndex = 41;
            this.iAdvancedView.Name = "iAdvancedView";
            this.iAdvancedView.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.iAdvancedView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iAdvancedView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAdvancedView_ItemClick);
            this.iAllowStretching.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iAllowStretching, "iAllowStretching");
            this.iAllowStretching.Id = 105;
            this.iAllowStretching.ImageIndex = 28;
            this.iAllowStretching.LargeImageIndex = 28;
            this.iAllowStretching.Name = "iAllowStretching";
            this.iAllowStretching.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAllowStretching_ItemClick);
            this.iFixedLayout.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iFixedLayout, "iFixedLayout");
            this.iFixedLayout.Id = 106;
            this.iFixedLayout.ImageIndex = 44;
            this.iFixedLayout.LargeImageIndex = 44;
            this.iFixedLayout.Name = "iFixedLayout";
            this.iFixedLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFixedLayout_ItemClick);
            this.iShowOSD.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iShowOSD, "iShowOSD");
            this.iShowOSD.Id = 107;
            this.iShowOSD.ImageIndex = 31;
            this.iShowOSD.LargeImageIndex = 31;
            this.iShowOSD.Name = "iShowOSD";
            this.iShowOSD.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            resources.ApplyResources(this.barMdiChildrenListItem1, "barMdiChildrenListItem1");
            this.barMdiChildrenListItem1.Id = 125;
            this.barMdiChildrenListItem1.Name = "barMdiChildrenListItem1";
            resources.ApplyResources(this.iFullScreenAlarmsStatusToolbar, "iFullScreenAlarmsStatusToolbar");
            this.iFullScreenAlarmsStatusToolbar.Id = 128;
            this.iFullScreenAlarmsStatusToolbar.ImageIndex = 27;
            this.iFullScreenAlarmsStatusToolbar.LargeImageIndex = 27;
            this.iFullScreenAlarmsStatusToolbar.Name = "iFullScreenAlarmsStatusToolbar";
            this.iFullScreenAlarmsStatusToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFullScreenAlarmsStatusToolbar_ItemClick);
            resources.ApplyResources(this.barEditItemTileSize, "barEditItemTileSize");
            this.barEditItemTileSize.Edit = this.TileSizeItemComboBox;
            this.barEditItemTileSize.Id = 130;
            this.barEditItemTileSize.Name = "barEditItemTileSize";
            resources.ApplyResources(this.TileSizeItemComboBox, "TileSizeItemComboBox");
            this.TileSizeItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("TileSizeItemComboBox.Buttons"))))});
            this.TileSizeItemComboBox.Items.AddRange(new object[] {
            resources.GetString("TileSizeItemComboBox.Items"),
            resources.GetString("TileSizeItemComboBox.Items1"),
            resources.GetString("TileSizeItemComboBox.Items2"),
            resources.GetString("TileSizeItemComboBox.Items3"),
            resources.GetString("TileSizeItemComboBox.Items4"),
            resources.GetString("TileSizeItemComboBox.Items5"),
            resources.GetString("TileSizeItemComboBox.Items6"),
            resources.GetString("TileSizeItemComboBox.Items7")});
            this.TileSizeItemComboBox.Name = "TileSizeItemComboBox";
            this.TileSizeItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.TileSizeItemComboBox.UseParentBackground = true;
            this.TileSizeItemComboBox.SelectedValueChanged += new System.EventHandler(this.TileSizeItemComboBox_SelectedValueChanged);
            resources.ApplyResources(this.iSaveAlarmToolbar, "iSaveAlarmToolbar");
            this.iSaveAlarmToolbar.Id = 131;
            this.iSaveAlarmToolbar.ImageIndex = 32;
            this.iSaveAlarmToolbar.LargeImageIndex = 32;
            this.iSaveAlarmToolbar.Name = "iSaveAlarmToolbar";
            this.iSaveAlarmToolbar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iSaveAlarmToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveAlarmToolbar_ItemClick);
            resources.ApplyResources(this.iReportAlarmToolbar, "iReportAlarmToolbar");
            this.iReportAlarmToolbar.Id = 132;
            this.iReportAlarmToolbar.ImageIndex = 9;
            this.iReportAlarmToolbar.LargeImageIndex = 9;
            this.iReportAlarmToolbar.Name = "iReportAlarmToolbar";
            this.iReportAlarmToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iReportAlarmToolbar_ItemClick);
            resources.ApplyResources(this.iSearchAlarmToolbar, "iSearchAlarmToolbar");
            this.iSearchAlarmToolbar.Id = 133;
            this.iSearchAlarmToolbar.ImageIndex = 34;
            this.iSearchAlarmToolbar.LargeImageIndex = 34;
            this.iSearchAlarmToolbar.Name = "iSearchAlarmToolbar";
            this.iSearchAlarmToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSearchAlarmToolbar_ItemClick);
            resources.ApplyResources(this.iFilterAlarmToolbar, "iFilterAlarmToolbar");
            this.iFilterAlarmToolbar.Id = 140;
            this.iFilterAlarmToolbar.ImageIndex = 35;
            this.iFilterAlarmToolbar.LargeImageIndex = 35;
            this.iFilterAlarmToolbar.Name = "iFilterAlarmToolbar";
            this.iFilterAlarmToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFilterAlarmToolbar_ItemClick);
            resources.ApplyResources(this.iSeachAlarm, "iSeachAlarm");
            this.iSeachAlarm.Id = 141;
            this.iSeachAlarm.Name = "iSeachAlarm";
            resources.ApplyResources(this.iUndockTab, "iUndockTab");
            this.iUndockTab.Id = 142;
            this.iUndockTab.Name = "iUndockTab";
            this.iUndockTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iUndockTab_ItemClick);
            resources.ApplyResources(this.barButtonItem3, "barButtonItem3");
            this.barButtonItem3.Id = 147;
            this.barButtonItem3.Name = "barButtonItem3";
            resources.ApplyResources(this.iUndockToNewWindow, "iUndockToNewWindow");
            this.iUndockToNewWindow.Id = 163;
            this.iUndockToNewWindow.ImageIndex = 33;
            this.iUndockToNewWindow.LargeImageIndex = 33;
            this.iUndockToNewWindow.Name = "iUndockToNewWindow";
            this.iUndockToNewWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iUndockToNewWindow_ItemClick);
            resources.ApplyResources(this.iSearchEffects, "iSearchEffects");
            this.iSearchEffects.Id = 165;
            this.iSearchEffects.LargeImageIndex = 9;
            this.iSearchEffects.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditeffects)});
            this.iSearchEffects.Name = "iSearchEffects";
            this.iSearchEffects.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEditeffects.Edit = this.popupContainerEdit;
            this.barEditeffects.Id = 183;
            this.barEditeffects.Name = "barEditeffects";
            resources.ApplyResources(this.popupContainerEdit, "popupContainerEdit");
            this.popupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEdit.Buttons"))))});
            this.popupContainerEdit.Name = "popupContainerEdit";
            this.popupContainerEdit.UseParentBackground = true;
            resources.ApplyResources(this.iMore, "iMore");
            this.iMore.Id = 181;
            this.iMore.ImageIndex = 14;
            this.iMore.LargeImageIndex = 14;
            this.iMore.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iMap),
            new DevExpress.XtraBars.LinkPersistInfo(this.iConfigManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.iClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.iLogOff),
            new DevExpress.XtraBars.LinkPersistInfo(this.iExitApp)});
            this.iMore.Name = "iMore";
            this.iCurrentAlarmCheck.Id = 189;
            this.iCurrentAlarmCheck.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            this.iCurrentAlarmCheck.Name = "iCurrentAlarmCheck";
            this.iCurrentAlarmCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCurrentAlarmCheck_ItemClick);
            this.iShowResourse.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.iShowResourse.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.iShowResourse.Glyph = ((System.Drawing.Image)(resources.GetObject("iShowResourse.Glyph")));
            this.iShowResourse.Id = 195;
            this.iShowResourse.Name = "iShowResourse";
            this.iShowResourse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iShowResourse_ItemClick);
            resources.ApplyResources(this.iCriticalSystemView, "iCriticalSystemView");
            this.iCriticalSystemView.Id = 197;
            this.iCriticalSystemView.ImageIndex = 45;
            this.iCriticalSystemView.LargeImageIndex = 45;
            this.iCriticalSystemView.Name = "iCriticalSystemView";
            this.iCriticalSystemView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCriticalSystemView_ItemClick);
            this.iLockTiles.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iLockTiles, "iLockTiles");
            this.iLockTiles.Id = 198;
            this.iLockTiles.ImageIndex = 30;
            this.iLockTiles.LargeImageIndex = 30;
            this.iLockTiles.Name = "iLockTiles";
            this.iLockTiles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLockTiles_ItemClick);
            this.iTime.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.iTime, "iTime");
            this.iTime.Id = 203;
            this.iTime.Name = "iTime";
            this.iTime.ShowImageInToolbar = false;
            this.iTime.TextAlignment = System.Drawing.StringAlignment.Near;
            this.iYahooMapLock.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iYahooMapLock, "iYahooMapLock");
            this.iYahooMapLock.Id = 207;
            this.iYahooMapLock.ImageIndex = 51;
            this.iYahooMapLock.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("iYahooMapLock.LargeGlyph")));
            this.iYahooMapLock.Name = "iYahooMapLock";
            this.iYahooMapLock.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iYahooMapLock_ItemClick);
            resources.ApplyResources(this.iLayoutSave, "iLayoutSave");
            this.iLayoutSave.Id = 209;
            this.iLayoutSave.ImageIndex = 46;
            this.iLayoutSave.LargeImageIndex = 46;
            this.iLayoutSave.Name = "iLayoutSave";
            this.iLayoutSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLayoutSave_ItemClick);
            resources.ApplyResources(this.miDiv1, "miDiv1");
            this.miDiv1.Id = 210;
            this.miDiv1.ImageIndex = 47;
            this.miDiv1.LargeImageIndex = 47;
            this.miDiv1.Name = "miDiv1";
            this.miDiv1.Tag = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.miDiv1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            resources.ApplyResources(this.iVideoDetection, "iVideoDetection");
            this.iVideoDetection.Id = 211;
            this.iVideoDetection.ImageIndex = 45;
            this.iVideoDetection.LargeImageIndex = 45;
            this.iVideoDetection.Name = "iVideoDetection";
            this.iVideoDetection.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iVideoDetection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVideoDetection_ItemClick);
            this.iMapDivisionViewer.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iMapDivisionViewer, "iMapDivisionViewer");
            this.iMapDivisionViewer.Id = 212;
            this.iMapDivisionViewer.ImageIndex = 44;
            this.iMapDivisionViewer.LargeImageIndex = 44;
            this.iMapDivisionViewer.Name = "iMapDivisionViewer";
            this.iMapDivisionViewer.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iMapDivisionViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iMapDivisionViewer_ItemClick);
            resources.ApplyResources(this.iEditTabName, "iEditTabName");
            this.iEditTabName.Id = 214;
            this.iEditTabName.Name = "iEditTabName";
            this.iEditTabName.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iEditTabName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iEditTabName_ItemClick);
            resources.ApplyResources(this.iRecognitionSearch, "iRecognitionSearch");
            this.iRecognitionSearch.Id = 217;
            this.iRecognitionSearch.ImageIndex = 59;
            this.iRecognitionSearch.LargeImageIndex = 59;
            this.iRecognitionSearch.Name = "iRecognitionSearch";
            this.iRecognitionSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRecognitionSearch_ItemClick);
            resources.ApplyResources(this.barEditItemRecognitionSize, "barEditItemRecognitionSize");
            this.barEditItemRecognitionSize.Edit = this.RecognitionChannelSizeComboBox;
            this.barEditItemRecognitionSize.Id = 218;
            this.barEditItemRecognitionSize.Name = "barEditItemRecognitionSize";
            this.barEditItemRecognitionSize.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            resources.ApplyResources(this.RecognitionChannelSizeComboBox, "RecognitionChannelSizeComboBox");
            this.RecognitionChannelSizeComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("RecognitionChannelSizeComboBox.Buttons"))))});
            this.RecognitionChannelSizeComboBox.Items.AddRange(new object[] {
            resources.GetString("RecognitionChannelSizeComboBox.Items"),
            resources.GetString("RecognitionChannelSizeComboBox.Items1"),
            resources.GetString("RecognitionChannelSizeComboBox.Items2"),
            resources.GetString("RecognitionChannelSizeComboBox.Items3"),
            resources.GetString("RecognitionChannelSizeComboBox.Items4"),
            resources.GetString("RecognitionChannelSizeComboBox.Items5"),
            resources.GetString("RecognitionChannelSizeComboBox.Items6"),
            resources.GetString("RecognitionChannelSizeComboBox.Items7"),
            resources.GetString("RecognitionChannelSizeComboBox.Items8"),
            resources.GetString("RecognitionChannelSizeComboBox.Items9"),
            resources.GetString("RecognitionChannelSizeComboBox.Items10"),
            resources.GetString("RecognitionChannelSizeComboBox.Items11"),
            resources.GetString("RecognitionChannelSizeComboBox.Items12"),
            resources.GetString("RecognitionChannelSizeComboBox.Items13"),
            resources.GetString("RecognitionChannelSizeComboBox.Items14"),
            resources.GetString("RecognitionChannelSizeComboBox.Items15"),
            resources.GetString("RecognitionChannelSizeComboBox.Items16"),
            resources.GetString("RecognitionChannelSizeComboBox.Items17"),
            resources.GetString("RecognitionChannelSizeComboBox.Items18"),
            resources.GetString("RecognitionChannelSizeComboBox.Items19")});
            this.RecognitionChannelSizeComboBox.Name = "RecognitionChannelSizeComboBox";
            this.RecognitionChannelSizeComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.RecognitionChannelSizeComboBox.UseParentBackground = true;
            this.RecognitionChannelSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.RecognitionChannelSizeComboBox_SelectedIndexChanged);
            resources.ApplyResources(this.iRecognitionLoadView, "iRecognitionLoadView");
            this.iRecognitionLoadView.Id = 219;
            this.iRecognitionLoadView.ImageIndex = 37;
            this.iRecognitionLoadView.LargeImageIndex = 37;
            this.iRecognitionLoadView.Name = "iRecognitionLoadView";
            this.iRecognitionLoadView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRecognitionLoadView_ItemClick);
            this.iRecognitionDivisionMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iRecognitionDivisionMode, "iRecognitionDivisionMode");
            this.iRecognitionDivisionMode.Id = 221;
            this.iRecognitionDivisionMode.ImageIndex = 44;
            this.iRecognitionDivisionMode.LargeImageIndex = 44;
            this.iRecognitionDivisionMode.Name = "iRecognitionDivisionMode";
            this.iRecognitionDivisionMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRecognitionDivisionMode_ItemClick);
            resources.ApplyResources(this.iLiveRecognition, "iLiveRecognition");
            this.iLiveRecognition.Id = 222;
            this.iLiveRecognition.ImageIndex = 53;
            this.iLiveRecognition.LargeImageIndex = 53;
            this.iLiveRecognition.Name = "iLiveRecognition";
            this.iLiveRecognition.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iLiveRecognition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLiveRecognition_ItemClick);
            resources.ApplyResources(this.iStatistic, "iStatistic");
            this.iStatistic.Id = 224;
            this.iStatistic.ImageIndex = 54;
            this.iStatistic.LargeImageIndex = 54;
            this.iStatistic.Name = "iStatistic";
            this.iStatistic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStatistic_ItemClick);
            this.iTrackingAutoMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iTrackingAutoMode, "iTrackingAutoMode");
            this.iTrackingAutoMode.Id = 225;
            this.iTrackingAutoMode.ImageIndex = 55;
            this.iTrackingAutoMode.LargeImageIndex = 55;
            this.iTrackingAutoMode.Name = "iTrackingAutoMode";
            this.iTrackingAutoMode.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iTrackingAutoMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iTrackingAutoMode_ItemClick);
            this.iTrackingManualMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iTrackingManualMode, "iTrackingManualMode");
            this.iTrackingManualMode.Down = true;
            this.iTrackingManualMode.Id = 226;
            this.iTrackingManualMode.ImageIndex = 56;
            this.iTrackingManualMode.LargeImageIndex = 56;
            this.iTrackingManualMode.Name = "iTrackingManualMode";
            this.iTrackingManualMode.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iTrackingManualMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iTrackingManualMode_ItemClick);
            resources.ApplyResources(this.iLoadLastData, "iLoadLastData");
            this.iLoadLastData.Id = 227;
            this.iLoadLastData.ImageIndex = 45;
            this.iLoadLastData.LargeImageIndex = 45;
            this.iLoadLastData.Name = "iLoadLastData";
            this.iLoadLastData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iLoadLastData_ItemClick);
            resources.ApplyResources(this.iVersionInfo, "iVersionInfo");
            this.iVersionInfo.Id = 229;
            this.iVersionInfo.Name = "iVersionInfo";
            this.iVersionInfo.ShowImageInToolbar = false;
            this.iVersionInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            resources.ApplyResources(this.iYahooMapSearch, "iYahooMapSearch");
            this.iYahooMapSearch.Id = 234;
            this.iYahooMapSearch.ImageIndex = 45;
            this.iYahooMapSearch.LargeImageIndex = 45;
            this.iYahooMapSearch.Name = "iYahooMapSearch";
            this.iYahooMapSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iYahooMapSearch_ItemClick);
            this.iFailoverSearch.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iFailoverSearch, "iFailoverSearch");
            this.iFailoverSearch.Id = 237;
            this.iFailoverSearch.ImageIndex = 62;
            this.iFailoverSearch.LargeImageIndex = 62;
            this.iFailoverSearch.Name = "iFailoverSearch";
            this.iFailoverSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFailoverSearch_ItemClick);
            this.iVesData.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.iVesData.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iVesData, "iVesData");
            this.iVesData.Down = true;
            this.iVesData.Id = 240;
            this.iVesData.ImageIndex = 64;
            this.iVesData.LargeImageIndex = 64;
            this.iVesData.Name = "iVesData";
            this.iVesData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVesDataToolbar_ItemClick);
            this.iWebPage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iWebPage, "iWebPage");
            this.iWebPage.Id = 242;
            this.iWebPage.ImageIndex = 37;
            this.iWebPage.LargeImageIndex = 37;
            this.iWebPage.Name = "iWebPage";
            this.iWebPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iWebPage_ItemClick);
            this.iVesStatistics.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iVesStatistics, "iVesStatistics");
            this.iVesStatistics.Id = 243;
            this.iVesStatistics.ImageIndex = 54;
            this.iVesStatistics.LargeImageIndex = 54;
            this.iVesStatistics.Name = "iVesStatistics";
            this.iVesStatistics.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.iVesStatistics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iVesStatistics_ItemClick);
            resources.ApplyResources(this.iRecognitionExternalProgram, "iRecognitionExternalProgram");
            this.iRecognitionExternalProgram.Id = 247;
            this.iRecognitionExternalProgram.ImageIndex = 36;
            this.iRecognitionExternalProgram.LargeImageIndex = 36;
            this.iRecognitionExternalProgram.Name = "iRecognitionExternalProgram";
            this.iRecognitionExternalProgram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRecognitionExternalProgram_ItemClick);
            resources.ApplyResources(this.iRecognitionLogView, "iRecognitionLogView");
            this.iRecognitionLogView.Id = 248;
            this.iRecognitionLogView.ImageIndex = 45;
            this.iRecognitionLogView.LargeImageIndex = 45;
            this.iRecognitionLogView.Name = "iRecognitionLogView";
            this.iRecognitionLogView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRecognitionLogView_ItemClick);
            this.iAlarmThumbnail.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iAlarmThumbnail, "iAlarmThumbnail");
            this.iAlarmThumbnail.Id = 249;
            this.iAlarmThumbnail.ImageIndex = 48;
            this.iAlarmThumbnail.LargeImageIndex = 48;
            this.iAlarmThumbnail.Name = "iAlarmThumbnail";
            this.iAlarmThumbnail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAlarmThumbnail_ItemClick);
            resources.ApplyResources(this.iMouseAction, "iMouseAction");
            this.iMouseAction.Id = 250;
            this.iMouseAction.ImageIndex = 67;
            this.iMouseAction.LargeImageIndex = 67;
            this.iMouseAction.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miMoveChannel),
            new DevExpress.XtraBars.LinkPersistInfo(this.miMoveClick)});
            this.iMouseAction.Name = "iMouseAction";
            this.miMoveChannel.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.miMoveChannel, "miMoveChannel");
            this.miMoveChannel.Down = true;
            this.miMoveChannel.Id = 251;
            this.miMoveChannel.ImageIndex = 67;
            this.miMoveChannel.LargeImageIndex = 67;
            this.miMoveChannel.Name = "miMoveChannel";
            this.miMoveChannel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miMoveChannel_ItemClick);
            this.miMoveClick.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.miMoveClick, "miMoveClick");
            this.miMoveClick.Id = 252;
            this.miMoveClick.ImageIndex = 68;
            this.miMoveClick.LargeImageIndex = 68;
            this.miMoveClick.Name = "miMoveClick";
            this.miMoveClick.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miMoveClick_ItemClick);
            resources.ApplyResources(this.iRecognitions, "iRecognitions");
            this.iRecognitions.Id = 253;
            this.iRecognitions.ImageIndex = 75;
            this.iRecognitions.LargeImageIndex = 75;
            this.iRecognitions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miDirectLPR),
            new DevExpress.XtraBars.LinkPersistInfo(this.miLPRServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.miFaceRecognition),
            new DevExpress.XtraBars.LinkPersistInfo(this.miLPRTarget)});
            this.iRecognitions.Name = "iRecognitions";
            this.iRecognitions.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            resources.ApplyResources(this.miDirectLPR, "miDirectLPR");
            this.miDirectLPR.Id = 254;
            this.miDirectLPR.ImageIndex = 53;
            this.miDirectLPR.LargeImageIndex = 53;
            this.miDirectLPR.Name = "miDirectLPR";
            this.miDirectLPR.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.miDirectLPR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miDirectLPR_ItemClick);
            resources.ApplyResources(this.miLPRServer, "miLPRServer");
            this.miLPRServer.Id = 255;
            this.miLPRServer.ImageIndex = 53;
            this.miLPRServer.LargeImageIndex = 53;
            this.miLPRServer.Name = "miLPRServer";
            this.miLPRServer.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.miLPRServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miLPRServer_ItemClick);
            resources.ApplyResources(this.miFaceRecognition, "miFaceRecognition");
            this.miFaceRecognition.Id = 257;
            this.miFaceRecognition.ImageIndex = 74;
            this.miFaceRecognition.LargeImageIndex = 74;
            this.miFaceRecognition.Name = "miFaceRecognition";
            this.miFaceRecognition.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.miFaceRecognition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miFaceRecognition_ItemClick);
            this.miLPRTarget.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.miLPRTarget, "miLPRTarget");
            this.miLPRTarget.Id = 258;
            this.miLPRTarget.ImageIndex = 76;
            this.miLPRTarget.LargeImageIndex = 76;
            this.miLPRTarget.Name = "miLPRTarget";
            this.miLPRTarget.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.miLPRTarget.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miLPRTarget_ItemClick);
            this.iReciveMessage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.iReciveMessage.Id = 259;
            this.iReciveMessage.Name = "iReciveMessage";
            this.iReciveMessage.TextAlignment = System.Drawing.StringAlignment.Near;
            this.iReciveMessage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iReciveMessage_ItemClick);
            resources.ApplyResources(this.ribbonGalleryBarItem1, "ribbonGalleryBarItem1");
            this.ribbonGalleryBarItem1.Id = 262;
            this.ribbonGalleryBarItem1.Name = "ribbonGalleryBarItem1";
            resources.ApplyResources(this.iAlarmExport, "iAlarmExport");
            this.iAlarmExport.Id = 264;
            this.iAlarmExport.ImageIndex = 54;
            this.iAlarmExport.LargeImageIndex = 54;
            this.iAlarmExport.Name = "iAlarmExport";
            this.iAlarmExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAlarmExport_ItemClick);
            resources.ApplyResources(this.iAutoRecognitionSetting, "iAutoRecognitionSetting");
            this.iAutoRecognitionSetting.Id = 265;
            this.iAutoRecognitionSetting.ImageIndex = 45;
            this.iAutoRecognitionSetting.LargeImageIndex = 45;
            this.iAutoRecognitionSetting.Name = "iAutoRecognitionSetting";
            this.iAutoRecognitionSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAutoRecognitionSetting_ItemClick);
            resources.ApplyResources(this.iSmartAlarmStatisticReport, "iSmartAlarmStatisticReport");
            this.iSmartAlarmStatisticReport.Id = 266;
            this.iSmartAlarmStatisticReport.ImageIndex = 49;
            this.iSmartAlarmStatisticReport.LargeImageIndex = 49;
            this.iSmartAlarmStatisticReport.Name = "iSmartAlarmStatisticReport";
            this.iSmartAlarmStatisticReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSmartStatisticReport_ItemClick);
            resources.ApplyResources(this.iStartAutoRecognition, "iStartAutoRecognition");
            this.iStartAutoRecognition.Id = 267;
            this.iStartAutoRecognition.ImageIndex = 55;
            this.iStartAutoRecognition.LargeImageIndex = 55;
            this.iStartAutoRecognition.Name = "iStartAutoRecognition";
            this.iStartAutoRecognition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStartAutoRecognition_ItemClick);
            resources.ApplyResources(this.iStopAutoRecognition, "iStopAutoRecognition");
            this.iStopAutoRecognition.Id = 268;
            this.iStopAutoRecognition.ImageIndex = 56;
            this.iStopAutoRecognition.LargeImageIndex = 56;
            this.iStopAutoRecognition.Name = "iStopAutoRecognition";
            this.iStopAutoRecognition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iStopAutoRecognition_ItemClick);
            resources.ApplyResources(this.iAutoRecognitionSchedule, "iAutoRecognitionSchedule");
            this.iAutoRecognitionSchedule.Id = 267;
            this.iAutoRecognitionSchedule.ImageIndex = 45;
            this.iAutoRecognitionSchedule.LargeImageIndex = 45;
            this.iAutoRecognitionSchedule.Name = "iAutoRecognitionSchedule";
            this.iAutoRecognitionSchedule.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAutoRecognitionSchedule_ItemClick);
            resources.ApplyResources(this.iExporViewImage, "iExporViewImage");
            this.iExporViewImage.Id = 269;
            this.iExporViewImage.ImageIndex = 18;
            this.iExporViewImage.LargeImageIndex = 18;
            this.iExporViewImage.Name = "iExporViewImage";
            this.iExporViewImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iExportEntireImage_ItemClick);
            this.iSearchTimeLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iSearchTimeLine, "iSearchTimeLine");
            this.iSearchTimeLine.Down = true;
            this.iSearchTimeLine.GroupIndex = 1;
            this.iSearchTimeLine.Id = 270;
            this.iSearchTimeLine.ImageIndex = 80;
            this.iSearchTimeLine.LargeImageIndex = 80;
            this.iSearchTimeLine.Name = "iSearchTimeLine";
            this.iSearchTimeLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSearchTimeLine_ItemClick);
            this.iSearchMotion.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iSearchMotion, "iSearchMotion");
            this.iSearchMotion.GroupIndex = 1;
            this.iSearchMotion.Id = 271;
            this.iSearchMotion.ImageIndex = 77;
            this.iSearchMotion.LargeImageIndex = 77;
            this.iSearchMotion.Name = "iSearchMotion";
            this.iSearchMotion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSearchMotion_ItemClick);
            this.iSearchPreview.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iSearchPreview, "iSearchPreview");
            this.iSearchPreview.GroupIndex = 1;
            this.iSearchPreview.Id = 272;
            this.iSearchPreview.ImageIndex = 78;
            this.iSearchPreview.LargeImageIndex = 78;
            this.iSearchPreview.Name = "iSearchPreview";
            this.iSearchPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSearchPreview_ItemClick);
            this.iSearchSmart.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.iSearchSmart, "iSearchSmart");
            this.iSearchSmart.GroupIndex = 1;
            this.iSearchSmart.Id = 273;
            this.iSearchSmart.ImageIndex = 79;
            this.iSearchSmart.LargeImageIndex = 79;
            this.iSearchSmart.Name = "iSearchSmart";
            this.iSearchSmart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSearchSmart_ItemClick);
            resources.ApplyResources(this.iZoomIn, "iZoomIn");
            this.iZoomIn.Enabled = false;
            this.iZoomIn.Id = 274;
            this.iZoomIn.ImageIndex = 81;
            this.iZoomIn.LargeImageIndex = 81;
            this.iZoomIn.Name = "iZoomIn";
            this.iZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomIn_ItemClick);
            resources.ApplyResources(this.iZoomOut, "iZoomOut");
            this.iZoomOut.Enabled = false;
            this.iZoomOut.Id = 275;
            this.iZoomOut.ImageIndex = 82;
            this.iZoomOut.LargeImageIndex = 82;
            this.iZoomOut.Name = "iZoomOut";
            this.iZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iZoomOut_ItemClick);
            resources.ApplyResources(this.iFitTheMap, "iFitTheMap");
            this.iFitTheMap.Enabled = false;
            this.iFitTheMap.Id = 276;
            this.iFitTheMap.ImageIndex = 83;
            this.iFitTheMap.LargeImageIndex = 83;
            this.iFitTheMap.Name = "iFitTheMap";
            this.iFitTheMap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFitTheMap_ItemClick);
            resources.ApplyResources(this.iSynchronization, "iSynchronization");
            this.iSynchronization.Enabled = false;
            this.iSynchronization.Id = 277;
            this.iSynchronization.ImageIndex = 14;
            this.iSynchronization.LargeImageIndex = 14;
            this.iSynchronization.Name = "iSynchronization";
            this.iSynchronization.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSynchronization_ItemClick);
            resources.ApplyResources(this.iRemoteSetup, "iRemoteSetup");
            this.iRemoteSetup.Id = 281;
            this.iRemoteSetup.ImageIndex = 84;
        }
        #endregion
    }
}
