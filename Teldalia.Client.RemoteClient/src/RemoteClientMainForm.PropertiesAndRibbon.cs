/*
 * Builds and maintains the remote client's main ribbon window. The constructors configure the
 * ribbon according to the export-only setting and the skin, wire up the presentation model, start
 * a one-second clock timer, and set captions and status panels. The Have…Module properties report
 * whether an optional module is usable by checking system settings and whether its module file
 * exists on disk. Those checks are made on every read. InitRibbonToolTips attaches title-and-body
 * super tooltips to the ribbon buttons. UpdateRibbonControls takes a RibbonStatus snapshot from
 * the model and maps each RibbonItemEnum value to its bar item through GetBarItemBy. It then
 * copies the enabled, visible, checked and layout-image state onto that item, and finishes with
 * tracking, search-page, tooltip and module-visibility refreshes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.IO;
using System.Xml.Serialization;

using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars.Helpers;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Localization;

using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;

using Teldalia.SharedResources;
using Teldalia.Client.LiveViewer;
using Teldalia.Client.RemoteClient.Properties;
using DevExpress.XtraBars.Docking;

namespace Teldalia.Client.RemoteClient
{
    public partial class RemoteClientMainForm : CustomRibbonForm,IMainForm
    {
        /// <summary>
        /// Takes the presentation model and the requested start module. The parameterless
        /// constructor runs first, before any of the ribbon and panel settings below are applied.
        /// </summary>
        public RemoteClientMainForm(PmodRemoteClient model, ClientModuleType clientType)
            : this()
        {
            DevTreeListLocalizer.Active = new DevTreeListLocalizer();
            ribbonMain.ApplicationIcon = Utilities.GetImageBitMap(Teldalia.SharedResources.SharedResources.ResourceManager, Thread.CurrentThread.CurrentUICulture, "ApplicationIcon");
            this.panelClientArea.Visible = false;
            this.Icon = Teldalia.SharedResources.SharedResources.RemoteClient;
            // Export-only mode strips the window down. It clears the title, hides the Application
            // and Windows pages and removes the application-button drop-down. It also forces the
            // default module to VideoExportViewer, ignoring the clientType argument.
            if (Settings.Default.UseVESOnly)
            {
                this.Text = "";
                ribbonPageApplication.Visible = false;
                ribbonPageWindows.Visible = false;
                defaultClientType = ClientModuleType.VideoExportViewer;
                this.appMenuMain.Ribbon.ApplicationButtonDropDownControl = null;
            }
            else
            {
                defaultClientType = clientType;
            }

            // Faded disabled images are built only for skins whose name contains "Metropolis
            // Dark". Under any other skin the buttons keep whatever disabled images they already
            // have.
            if (UserLookAndFeel.Default.SkinName.Contains("Metropolis Dark"))
            {
                InitRibbonItemDisabledImages();
            }

            this.ribbonMain.ShowToolbarCustomizeItem = false;
            // The caption below reads through PresentationModel, which returns the
            // pmodRemoteClient field. This call is the only earlier step given the model, so the
            // caption has to stay after it.
            Initialize(model);
            // The caption has the shape "<CurrentUser text> <server RealIP> / <user name>", with a
            // space after the label and " / " before the user name.
            iCurrentUser.Caption = string.Format("{0} {1} / {2}", Resources.CurrentUser, this.PresentationModel.Connection.BranelorServerRecord.RealIP, this.PresentationModel.CurrentUser.UserName);
            SetupTabDragDrop();
            InitTileSizeSet();
            LoadEventOption();

            // Ticks every 1000 ms, so currentTime_Tick runs about once a second for the life of
            // the form.
            currentTime.Interval = 1000;
            currentTime.Tick += new EventHandler(currentTime_Tick);
            currentTime.Start();

            // Picks the clicked or normal information glyph to match the button's current Down
            // state.
            iShowResourse.Glyph = iShowResourse.Down ? Teldalia.SharedResources.SharedResources.Information_Clicked : Teldalia.SharedResources.SharedResources.Information_Normal;
            iVersionInfo.Caption = "1.5.0.34566";

            ShowFailoverStatus();
            this.panelConnectionError.LoadData(model.Connection);
            // Hides the skin gallery item that InitSkinGallery fills, so the skin picker stays out
            // of the ribbon.
            ribbonGalleryBarItem1.Visibility = BarItemVisibility.Never;
            // This runs after the UseVESOnly branch, so the Application page stays hidden in
            // export-only mode and otherwise shows only when the package type is not set.
            ribbonPageApplication.Visible = !Settings.Default.UseVESOnly && !this.PresentationModel.DataModel.SystemSettings.General_IsPackageType;

            // Replaces the snapshot group's caption with the OEM resource string for "SnapShot",
            // passing the group's current text along with the key.
            this.ribbonPageGroupLiveSnapshot.Text = OEMResourcesEx.GetString("SnapShot", this.ribbonPageGroupLiveSnapshot.Text);
        }

        /// <summary>
        /// An ALPRServer start request opens the DM module instead; any other StartModuleType is
        /// passed through unchanged.
        /// </summary>
        public RemoteClientMainForm(PmodRemoteClient model, RemoteClientArgs programArgs)
            : this(model, programArgs.StartModuleType==ClientModuleType.ALPRServer? ClientModuleType.DM:programArgs.StartModuleType)
        {
            // Stored only after the chained constructor has finished, so nothing that runs inside
            // that constructor sees these program arguments in clientProgramArgs.
            clientProgramArgs = programArgs;
        }

        #region Properties
        /// <summary>
        /// Exposes the same presentation model as PresentationModel, typed as object for callers
        /// outside the form.
        /// </summary>
        public object MainFormModel
        {
            get
            {
                return this.pmodRemoteClient;
            }
        }

        private PmodRemoteClient PresentationModel
        {
            get
            {
                return this.pmodRemoteClient;
            }
        }

        /// <summary>
        /// Each read goes through PresentationModel, so it returns whatever connection the model
        /// holds at that moment.
        /// </summary>
        private BRANELORConnection Connection
        {
            get
            {
                return this.PresentationModel.Connection;
            }
        }

        private IRibbonStatusManager<ClientModuleType> RibbonManager
        {
            get
            {
                return this.PresentationModel.RibbonManager;
            }
        }

        /// <summary>
        /// Needs the alarm-manager setting on, and then the file for the matching module. The new
        /// module's path is checked when General_UseNewAlarmManager is set, otherwise the old one.
        /// Example: UseAlarmManager true and UseNewAlarmManager false means only
        /// AlarmManagerMoudlePath is checked.
        /// </summary>
        private bool HaveAlarmManagerModule
        {
            get
            {
                if (!this.PresentationModel.SystemSettings.General_UseAlarmManager)
                {
                    return false;
                }

                if (this.PresentationModel.SystemSettings.General_UseNewAlarmManager)
                {
                    return File.Exists(GlobalProperties.NewAlarmManagerMoudlePath);
                }

                return File.Exists(GlobalProperties.AlarmManagerMoudlePath);
            }
        }

        /// <summary>
        /// Like the other module checks, this tests the file system on every read, so adding or
        /// removing the module file changes the result without a restart.
        /// </summary>
        private bool HaveSearchModule
        {
            get
            {
                return File.Exists(GlobalProperties.SearchMoudlePath);
            }
        }

        /// <summary>
        /// Both conditions must hold. The map setting must be on, and the map module file must
        /// exist.
        /// </summary>
        private bool HaveMapModule
        {
            get
            {
                return this.PresentationModel.SystemSettings.General_UseImageMap && File.Exists(GlobalProperties.MapMoudlePath);
            }
        }

        private bool HaveRecognitionModule
        {
            get
            {
                return File.Exists(GlobalProperties.RecognitionMoudlePath);
            }
        }

        private bool HaveDVRSearchModule
        {
            get
            {
                return File.Exists(GlobalProperties.DVRSearchMoudlePath);
            }
        }

        private bool HaveVesModule
        {
            get
            {
                return File.Exists(GlobalProperties.VesMoudlePath);
            }
        }

        /// <summary>
        /// The module counts only when the water-level setting is on and the system is not a
        /// package type, and then only if its module file exists.
        /// </summary>
        private bool HaveRiverEyeModule
        {
            get
            {
                try
                {

                    if (Settings.Default.ShowWaterLevel && !this.PresentationModel.DataModel.SystemSettings.General_IsPackageType)
                    {
                        return File.Exists(GlobalProperties.RiverEyeMoudlePath);
                    }
                }
                catch { }
                return false;
            }
        }

        #endregion

        #region Ribbon Initialize

        /// <summary>
        /// Currently limited to attaching the ribbon tooltips.
        /// </summary>
        private void InitRibbonControl()
        {
            InitRibbonToolTips();
        }

        /// <summary>
        /// Fills ribbonGalleryBarItem1 with the available skins. The constructor sets that same
        /// item to never be visible.
        /// </summary>
        private void InitSkinGallery()
        {
            SkinHelper.InitSkinGallery(ribbonGalleryBarItem1, true);
        }

        /// <summary>
        /// Builds a 20%-opacity copy of each large button image and assigns it as that button's
        /// disabled image, both small and large.
        /// </summary>
        private void InitRibbonItemDisabledImages()
        {
            // Red, green and blue pass through unchanged, and alpha is scaled by 0.2. For example,
            // a fully opaque pixel (alpha 255) is drawn with alpha 51.
            ColorMatrix m = new ColorMatrix();
            m.Matrix00 = m.Matrix11 = m.Matrix22 = m.Matrix44 = 1F;
            m.Matrix33 = 0.2F;

            ImageAttributes attr = new ImageAttributes();
            attr.SetColorMatrix(m);

            foreach (BarItem barItem in this.ribbonMain.Items)
            {
                BarButtonItem button = barItem as BarButtonItem;

                // Only BarButtonItems with an image index are processed. The index is looked up in
                // largeImageCollection, whatever collection the item normally draws from.
                if (button != null && button.ImageIndex >= 0)
                {
                    Image image = largeImageCollection.Images[button.ImageIndex];
                    // The copy only supplies a bitmap of the right size. It is cleared to
                    // transparent and then redrawn through the faded colour matrix.
                    Bitmap bitmap = new Bitmap(image);
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.Transparent);
                        g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);
                    }

                    // The faded image is appended to the collection, so its index is the new last
                    // position. That index is shared by the disabled small and large images.
                    largeImageCollection.Images.Add(bitmap);
                    int imageIndex = largeImageCollection.Images.Count - 1;
                    button.ImageIndexDisabled = imageIndex;
                    button.LargeImageIndexDisabled = imageIndex;
                }
            }
        }

        /// <summary>
        /// Title-only form. The empty contents mean only a title line is added.
        /// </summary>
        private void SetRibbonItemSuperToolTip(BarItem barItem, string title)
        {
            this.SetRibbonItemSuperToolTip(barItem, title, string.Empty);
        }

        /// <summary>
        /// Rebuilds the item's super tooltip from scratch. A tooltip is created if none exists.
        /// Existing lines are cleared so that repeated calls replace the text instead of appending.
        /// The title and the body are each added only when non-empty, so two empty strings leave an
        /// empty tooltip.
        /// </summary>
        private void SetRibbonItemSuperToolTip(BarItem barItem, string title, string contents)
        {
            ToolTipTitleItem titleItem = null;
            ToolTipItem contentsItem = null;

            if (barItem.SuperTip == null)
            {
                barItem.SuperTip = new SuperToolTip();
            }

            barItem.SuperTip.Items.Clear();

            if (!string.IsNullOrEmpty(title))
            {
                titleItem = new ToolTipTitleItem();
                titleItem.Text = title;
                barItem.SuperTip.Items.Add(titleItem);
            }

            if (!string.IsNullOrEmpty(contents))
            {
                contentsItem = new ToolTipItem();
                // Indents the body text slightly relative to the title line.
                contentsItem.LeftIndent = 6;
                contentsItem.Text = contents;
                barItem.SuperTip.Items.Add(contentsItem);
            }
        }

        /// <summary>
        /// Toolbar-style buttons get a title and a body, while module-launch and application
        /// buttons get a title only. Some buttons share text: both full-screen buttons use the same
        /// resources, as do iCriticalSystemView and iCurrentAlarmCheck.
        /// </summary>
        private void InitRibbonToolTips()
        {
            SetRibbonItemSuperToolTip(iFixedLayout, Resources.FixedLayoutToolbar, Resources.FixedLayoutToolTip);
            SetRibbonItemSuperToolTip(iLockTiles, Resources.LockTileToolbar, Resources.LockTilesToolTip);
            SetRibbonItemSuperToolTip(iUndockToNewWindow, Resources.UndockWindowToolbar, Resources.UndockWindowToolTip);
            SetRibbonItemSuperToolTip(iLayout, Resources.LayoutToolbar, Resources.LayoutToolTip);
            SetRibbonItemSuperToolTip(iFullScreen, Resources.FullScreenToolbar, Resources.FullScreenToolTip);
            SetRibbonItemSuperToolTip(iFullScreenAlarmsStatusToolbar, Resources.FullScreenToolbar, Resources.FullScreenToolTip);
            SetRibbonItemSuperToolTip(iAllowStretching, Resources.StretchingToolbar, Resources.StretchingToolTip);
            SetRibbonItemSuperToolTip(iClearAll, Resources.ClearAllToolbar, Resources.ClearAllToolTip);
            SetRibbonItemSuperToolTip(iLayoutSave, Resources.LayoutSaveToolbar, Resources.LayoutSaveToolTip);
            SetRibbonItemSuperToolTip(iPrint, Resources.PrintImageToolbar, Resources.PrintImageToolTip);
            SetRibbonItemSuperToolTip(iExportImage, Resources.ExportImageToolbar,Resources.ExportImageToolTip);
            SetRibbonItemSuperToolTip(iExporViewImage, Resources.ExportImageToolbar, Resources.ExportViewImageToolTip);
            SetRibbonItemSuperToolTip(iShowLivePTZToolbar, Resources.ShowLivePTZToolbar, Resources.LivePTZToolTip);
            SetRibbonItemSuperToolTip(iShowLiveHotspotToolbar, Resources.ShowHotspotToolbar, Resources.LiveHotspotToolTip);
            SetRibbonItemSuperToolTip(iShowLiveSearchToolbar, Resources.ShowLiveSearchToolbar, Resources.LiveSearchToolTip);
            SetRibbonItemSuperToolTip(iLiveRecognition, Resources.ShowRecognitionToolbar, Resources.ShowRecognitionToolTip);
            SetRibbonItemSuperToolTip(iTrackingAutoMode, Resources.StartAutoTrackingToolbar, Resources.StartAutoTrackingToolTip);
            SetRibbonItemSuperToolTip(iTrackingManualMode, Resources.StartManualTrackingToolbar, Resources.StartManualTrackingToolTip);
            SetRibbonItemSuperToolTip(iShowLiveAlarmToolbar, Resources.ShowLiveAlarmToolbar, Resources.LiveAlarmToolTip);
            SetRibbonItemSuperToolTip(iLive, Resources.NewLiveViewerToolTip);
            SetRibbonItemSuperToolTip(iSearch, Resources.NewSearchToolTip);
            SetRibbonItemSuperToolTip(iAlarms, Resources.NewAlarmManagerTipText);
            SetRibbonItemSuperToolTip(iMap, Resources.NewMapToolTip);
            SetRibbonItemSuperToolTip(iConfigManager, Resources.ConfigManagerToolTip);
            SetRibbonItemSuperToolTip(iAdminTool, Resources.AdminToolToolTip);
            SetRibbonItemSuperToolTip(iExportMonitor, Resources.AdminToolToolTip);
            SetRibbonItemSuperToolTip(iClose, Resources.CloseActiveTabToolTip);
            SetRibbonItemSuperToolTip(iLogOff, Resources.LogOffToolTip);
            SetRibbonItemSuperToolTip(iExitApp, Resources.ExitApplicationToolTip);
            SetRibbonItemSuperToolTip(iRecognition, Resources.NewRecognitionToolTip);
            SetRibbonItemSuperToolTip(iDVRSearch, Resources.NewDVRSearchToolTip);
            SetRibbonItemSuperToolTip(iVes, Resources.NewVesToolTip);
            SetRibbonItemSuperToolTip(iLPRAlarms, Resources.NewLPRToolTip);
            SetRibbonItemSuperToolTip(iScreenRecording, Resources.ScreenRecordingToolTip);
            SetRibbonItemSuperToolTip(iBVKeyGeneration, Resources.KeyGenerationToolTip);

            SetRibbonItemSuperToolTip(iVideoClip, Resources.VideoClipToolbar, Resources.VideoClipToolTip);
            SetRibbonItemSuperToolTip(iSaveAlarmToolbar, Resources.SaveAlarmToolbar, Resources.AlarmSaveToolTip);

            SetRibbonItemSuperToolTip(iOption, Resources.RemoteClientOptionToolbar, Resources.RemoteClientOptionToolTip);

            SetRibbonItemSuperToolTip(iCriticalSystemView, Resources.ShowCriticalViewToolbar, Resources.CriticalSystemToolTip);
            SetRibbonItemSuperToolTip(iCurrentAlarmCheck, Resources.ShowCriticalViewToolbar, Resources.CriticalSystemToolTip);
            SetRibbonItemSuperToolTip(iShowResourse, Resources.ResourceViewToolbar, Resources.ResourceViewToolTip);
            SetRibbonItemSuperToolTip(iShowSearchBookmarkToolbar, Resources.BookmarkToolbar, Resources.BookmarkToolTip);

            SetRibbonItemSuperToolTip(iSearchAlarmToolbar, Resources.SearchAlarmsToolbar, Resources.SearchAlarmsToolTip);
            SetRibbonItemSuperToolTip(iFilterAlarmToolbar, Resources.FilterAlarmsToolbar, Resources.FilterAlarmsToolTip);

            SetRibbonItemSuperToolTip(iYahooMapLock, Resources.YahooMapLockToolbar, Resources.YahooMapLockToolTip);
            SetRibbonItemSuperToolTip(iSimpleView, Resources.SimpleToolbar, Resources.SimpleToolTip);
            SetRibbonItemSuperToolTip(iAdvancedView, Resources.AdvancedToolbar, Resources.AdvancedToolTip);
            SetRibbonItemSuperToolTip(iReportAlarmToolbar, Resources.AlarmGenerateReportToolbar, Resources.AlarmGenerateReportToolTip);
            SetRibbonItemSuperToolTip(iMapDivisionViewer, Resources.MapDivisionViewerToolbar, Resources.MapDivisionViewerToolTip);

        }

        #endregion

        #region Ribbon Control Updating

        /// <summary>
        /// Maps each ribbon enum value to the bar item it drives. Any value without a case returns
        /// null, and UpdateRibbonControls skips those values.
        /// </summary>
        private BarItem GetBarItemBy(RibbonItemEnum type)
        {
            switch (type)
            {
                case RibbonItemEnum.SubItem_Layout:
                    return iLayout;
                case RibbonItemEnum.ButtonItem_FullScreen:
                    return iFullScreen;
                case RibbonItemEnum.CheckItem_Stretching:
                    return iAllowStretching;
                case RibbonItemEnum.CheckItem_FixedLayout:
                    return iFixedLayout;
                case RibbonItemEnum.ButtonItem_ClearAll:
                    return iClearAll;
                case RibbonItemEnum.ButtonItem_Print:
                    return iPrint;
                case RibbonItemEnum.ButtonItem_ExportImage:
                    return iExportImage;
                case RibbonItemEnum.ButtonItem_ExportViewImage:
                    return iExporViewImage;
                case RibbonItemEnum.ButtonItem_LivePTZ:
                    return iShowLivePTZToolbar;
                case RibbonItemEnum.ButtonItem_Hotspot:
                    return iShowLiveHotspotToolbar;
                case RibbonItemEnum.ButtonItem_Search:
                    return iSearch;
                case RibbonItemEnum.ButtonItem_DVRSearch:
                    return iDVRSearch;
                case RibbonItemEnum.ButtonItem_LiveSearch:
                    return iShowLiveSearchToolbar;
                case RibbonItemEnum.ButtonItem_LiveAlarm:
                    return iShowLiveAlarmToolbar;
                case RibbonItemEnum.ButtonItem_UndockModule:
                    return iUndockToNewWindow;
                case RibbonItemEnum.ButtonItem_Effects:
                    return iSearchEffects;
                case RibbonItemEnum.ButtonItem_ExportVideo:
                    return iVideoClip;
                case RibbonItemEnum.ButtonItem_Bookmark:
                    return iShowSearchBookmarkToolbar;
                case RibbonItemEnum.ButtonItem_Alarm:
                    return iAlarms;
                case RibbonItemEnum.ButtonItem_RemoteSetup:
                    return iRemoteSetup;
                case RibbonItemEnum.ButtonItem_Map:
                    return iMap;
                case RibbonItemEnum.CheckItem_LockYahooMap:
                    return iYahooMapLock;
                case RibbonItemEnum.ButtonItem_SaveLayout:
                    return iLayoutSave;
                case RibbonItemEnum.ButtonItem_ConfigManager:
                    return iConfigManager;
                case RibbonItemEnum.ButtonItem_AdminTool:
                    return iAdminTool;
                case RibbonItemEnum.ButtonItem_Recognition:
                    return iRecognition;
                case RibbonItemEnum.ButtonItem_MapDivisionViewer:
                    return iMapDivisionViewer;
                case RibbonItemEnum.CheckItem_LockTile:
                    return iLockTiles;
                case RibbonItemEnum.ButtonItem_VideoDetection:
                    return iVideoDetection;
                case RibbonItemEnum.ButtonItem_LiveRecognition:
                    return iLiveRecognition;
                case RibbonItemEnum.ButtonItem_AutoTracking:
                    return iTrackingAutoMode;
                case RibbonItemEnum.ButtonItem_ManualTracking:
                    return iTrackingManualMode;
                case RibbonItemEnum.ButtonItem_YahooMapSearch:
                    return iYahooMapSearch;
                case RibbonItemEnum.ButtonItem_Ves:
                    return iVes;
                case RibbonItemEnum.CheckItem_MoveChannel:
                    return miMoveChannel;
                case RibbonItemEnum.CheckItem_MoveClick:
                    return miMoveClick;
                case RibbonItemEnum.ButtonItem_Recognitions:
                    return iRecognitions;
                case RibbonItemEnum.ButtonItem_DirectLPR:
                    return miDirectLPR;
                case RibbonItemEnum.ButtonItem_LPRServer:
                    return miLPRServer;
                case RibbonItemEnum.ButtonItem_FaceRecognition:
                    return miFaceRecognition;
                case RibbonItemEnum.CheckItem_LPRTarget:
                    return miLPRTarget;
                case RibbonItemEnum.CheckItem_FailoverSearch:
                    return iFailoverSearch;
                case RibbonItemEnum.ButtonItem_SystemEventMonitor:
                     return iSystemEventMonitor;
                case RibbonItemEnum.ButtonItem_AutoRecognitionSetting:
                    return iAutoRecognitionSetting;
                case RibbonItemEnum.CheckItem_SearchMotion:
                    return iSearchMotion;
                case RibbonItemEnum.CheckItem_SearchPreview:
                    return iSearchPreview;
                case RibbonItemEnum.CheckItem_SearchSmart:
                    return iSearchSmart;
                case RibbonItemEnum.CheckItem_SearchTimeLine:
                    return iSearchTimeLine;
                case RibbonItemEnum.ButtonItem_MapZoomIn:
                    return iZoomIn;
                case RibbonItemEnum.ButtonItem_MapZoomOut:
                    return iZoomOut;
                case RibbonItemEnum.ButtonItem_FitTheMap:
                    return iFitTheMap;
                case RibbonItemEnum.ButtonItem_Synchornization:
                    return iSynchronization;
                case RibbonItemEnum.CheckItem_DefaultStream:
                    return iDefaultStream;
                case RibbonItemEnum.CheckItem_Stream1:
                    return iStream1;
                case RibbonItemEnum.CheckItem_Stream2:
                    return iStream2;
                case RibbonItemEnum.ButtonItem_AllDefaultStream:
                    return iAllDefaultStream;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Applies a model-produced ribbon snapshot to the actual ribbon items. A null snapshot
        /// leaves the ribbon untouched, including the follow-up refreshes after the loop.
        /// </summary>
        private void UpdateRibbonControls(RibbonStatus<RibbonItemEnum> ribbonStatus)
        {
            if (ribbonStatus == null)
            {
                return;
            }

            // Walks the integers 0 to 55 as RibbonItemEnum values. Each value that GetBarItemBy
            // maps to an item is updated from the snapshot's entry for that value.
            for (int i = 0; i < 56; i++)
            {
                RibbonItemEnum item = (RibbonItemEnum)i;

                BarItem barItem = GetBarItemBy(item);
                if (barItem != null)
                {
                    barItem.Enabled = ribbonStatus.Items[item].Enabled;
                    // A hidden entry becomes Never rather than being collapsed some other way. A
                    // visible entry becomes Always.
                    barItem.Visibility = ribbonStatus.Items[item].Visible ? BarItemVisibility.Always : BarItemVisibility.Never;

                    switch (this.GetRibbonItemType(item))
                    {
                        // For check-type entries, the entry is read as a CheckItemStatus and its
                        // Checked flag drives the button's pressed (Down) state.
                        case RibbonItemType.CheckItem:
                            CheckItemStatus<RibbonItemEnum> status = ribbonStatus.Items[item] as CheckItemStatus<RibbonItemEnum>;
                            BarButtonItem barButtonItem = barItem as BarButtonItem;
                            barButtonItem.Down = status.Checked;
                            break;


                    }

                    switch (item)
                    {
                        case RibbonItemEnum.SubItem_Layout:
                            // The layout button's icon follows the snapshot's "CurrentLayout"
                            // value. The small image is set to the same index as the large one.
                            barItem.LargeImageIndex = GetLayoutImageIndex((Layout)ribbonStatus.Items[item]["CurrentLayout"]);
                            barItem.ImageIndex = barItem.LargeImageIndex;
                            break;

                        case RibbonItemEnum.CheckItem_LockYahooMap:
                            continue;
                    }
                }
            }

            UpdateTrackingRibbonControl();
            UpdateSearchRibbonPage();
            // This runs after the loop, which has already set the undock button's Enabled from the
            // snapshot. The model's CanUndock value overrides that.
            iUndockToNewWindow.Enabled = pmodRemoteClient.CanUndock;
            UpdateRibbonToolTip(ribbonStatus);
            // Module visibility is applied after the snapshot, and HideEmptyRibbonPageGroup runs
            // after every visibility change above.
            InitVisibleAssemblyModule();
            HideEmptyRibbonPageGroup();


        }

        
        #endregion

    }
}
