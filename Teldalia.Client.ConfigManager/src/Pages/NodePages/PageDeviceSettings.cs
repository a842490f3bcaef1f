/*
 * Shows the settings of one selected device as a set of tabs, choosing which tabs apply to that
 * device and loading only the selected one. InitConfigNodePage must run first: it stores the
 * config manager and subscribes to navigation and selection events, and LoadData and the tab rules
 * read that manager. LoadData sets the device, rebuilds the visible tab set, restores the tab last
 * used for cameras or for other nodes, and loads that tab's setup control. Setup controls are
 * created on first use, cached per tab, and reloaded on every selection. Navigation or selection
 * changes elsewhere unload the active control, and disposal removes the event subscriptions again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared;
using Teldalia.Common.Data;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageDeviceSettings : ConfigPageBase, IConfigNodePage
    {
        #region Enum

        /// <summary>
        /// Key for remembering the last selected tab, so cameras and all other nodes each keep
        /// their own choice.
        /// </summary>
        enum NodeKindType
        {
            Camera,
            NotCamera
        }

        /// <summary>
        /// Each value is used as an index into tabPageAll, so the order must match the AddRange
        /// order of tabControl in InitializeComponent.
        /// </summary>
        enum TabPages
        {
            PageConnection,
            PageChildConn,
            PageInterlockingDevice,
            PagePTZ,
            PageVideo,
            PageProximityCameras,
            /// <summary>
            /// Maps to tabPageAssociatedAudios at index 6.
            /// </summary>
            PageRelatedAudios,
            PageRecording,
            /// <summary>
            /// Maps to tabPageNetwork at index 8.
            /// </summary>
            PageCameraMulticast,
            /// <summary>
            /// Maps to tabPermission, which starts with PageVisible set to false and has no case in
            /// SelectedTabPageLoadData.
            /// </summary>
            PagePermission,
            PageMembers,
            PageLayout,
            PageBasePoints,
            PageEdgePoints,

            /// <summary>
            /// Equals the number of tab pages (14) and is not a tab itself.
            /// </summary>
            CountOfPage,
        }

        #endregion

        #region Field

        /// <summary>
        /// Null until InitConfigNodePage runs; SystemSettings and the tab rules dereference it.
        /// </summary>
        private PmodConfigManager pmodConfigManager;

        private TeldaliaNodeType curNodeType;
        private Device curDevice;
        private IConfigGroupPage configGroupPage;

        /// <summary>
        /// Setup control that was loaded last; it stays set after unloading, so a later unload
        /// calls UnloadData on it again.
        /// </summary>
        private Control activedPage;
        private TabPages activedPageType;

        /// <summary>
        /// Holds at most two entries, one per NodeKindType, written after each load or tab change.
        /// </summary>
        private Dictionary<NodeKindType, TabPages> dicSelectedTabPage = new Dictionary<NodeKindType, TabPages>();

        /// <summary>
        /// Every tab page in designer order, kept even while a page is removed from tabControl, so
        /// enum indices stay valid.
        /// </summary>
        private List<DevExpress.XtraTab.XtraTabPage> tabPageAll = new List<DevExpress.XtraTab.XtraTabPage>();
        /// <summary>
        /// Cache of created setup controls, one per TabPages value, each living inside its tab
        /// page.
        /// </summary>
        private Dictionary<TabPages, Control> dicTabSetupPages = new Dictionary<TabPages, Control>();

        //Margin for right and bottom of tabpage
        private int gabTabLeft;
        private int gabTabTop;
        private int gabTabRight;
        private int gabTabBottom;

        #endregion

        #region Constructor

        public PageDeviceSettings()
        {
            // Must run before the loop below, because the tab pages only exist once
            // InitializeComponent has added them.
            InitializeComponent();
            
            foreach(DevExpress.XtraTab.XtraTabPage tabPage in tabControl.TabPages)
            {
                tabPageAll.Add(tabPage);
            }

            {
                // Converts the page client area to this control's client coordinates. For example,
                // a client area of (4,60)-(796,596) in an 800x600 control gives gaps of 4 left, 60
                // top, 4 right and 4 bottom.
                Rectangle rc = this.RectangleToClient(tabControl.RectangleToScreen(tabControl.PageClientBounds));
                gabTabLeft = rc.Left;
                gabTabTop = rc.Top;
                gabTabRight = this.Width - rc.Right;
                gabTabBottom = this.Height - rc.Bottom;
            }
        }

        #endregion

        #region Property

        protected PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }

        protected TeldaliaNodeType SelectedNodeType
        {
            get { return curNodeType; }
        }

        protected Device SelectedDevice
        {
            get { return curDevice; }
        }

        /// <summary>
        /// Reaches through the config manager, so it fails until InitConfigNodePage has been
        /// called.
        /// </summary>
        protected SystemSettingsManager SystemSettings 
        {
            get { return pmodConfigManager.DataModel.SystemSettings; }
        }

        #endregion

        #region Method

        #region disposing

        private void BeforeDisposeComponents(bool disposing)
        {
            // Set before the tab pages are disposed, so the event handlers below return early
            // while disposal is running.
            this.ControlDisposing = disposing;
            if (disposing)
            {
                // Disposes all fourteen pages, including any currently removed from tabControl;
                // the cached setup controls inside them go with them as child controls.
                foreach(var tabPage in tabPageAll)
                {
                    tabPage.Dispose();
                }
                tabPageAll.Clear();
            }

            Uninitialize();
        }

        /// <summary>
        /// The null checks cover a page that was disposed without InitConfigNodePage ever having
        /// run.
        /// </summary>
        private void Uninitialize()
        {
            if (this.ConfigManager != null)
            {
                this.ConfigManager.NavGroupSelected -= ConfigManager_NavGroupSelected;
            }

            if (configGroupPage != null)
            {
                configGroupPage.SelectedObjectChanged -= configGroupPage_SelectedObjectChanged;
            }
        }

        #endregion

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException if nothing has been stored yet for
        /// the current group.
        /// </summary>
        private TabPages GetSelectedTabPage() 
        {
            return dicSelectedTabPage[GetNodeGroupType()];
        }

        /// <summary>
        /// Uses curNodeType, so callers must update it before recording the tab for the new node.
        /// </summary>
        private void SetSelectedTabPage(TabPages tabPage)
        {
            dicSelectedTabPage[GetNodeGroupType()] = tabPage;
        }

        private NodeKindType GetNodeGroupType()
        {
            return GetNodeGroupType(curNodeType);
        }

        /// <summary>
        /// Maps a node type to one of two NodeKindType groups; only IPCamera and AnalogCamera count
        /// as cameras.
        /// </summary>
        private NodeKindType GetNodeGroupType(TeldaliaNodeType nodeType)
        {
            TeldaliaNodeType nodeTypeLocal = nodeType;
            switch (nodeTypeLocal)
            {
                // IP and analog cameras share one remembered tab. Every other node type shares
                // the other one.
                case TeldaliaNodeType.IPCamera:
                case TeldaliaNodeType.AnalogCamera:
                    return NodeKindType.Camera;

                default:
                    return NodeKindType.NotCamera;
            }
        }

        private void SetTopPageText(Device device)
        {
            pageConfigTop1.Title = device.DisplayText;
        }

        /// <summary>
        /// Returns the cached control for pageType or creates one, adds it to the given tab page
        /// and fills it. BasePoints and EdgePoints use separate keys, so each gets its own
        /// PageTrackingOption instance.
        /// </summary>
        private T GetSetupPage<T>(DevExpress.XtraTab.XtraTabPage parentTabPage, TabPages pageType) where T: Control, new()
        {
            if (dicTabSetupPages.ContainsKey(pageType))
            {
                return dicTabSetupPages[pageType] as T;
            }
            else
            {
                T newPage = new T();
                parentTabPage.Controls.Add(newPage);
                newPage.Dock = DockStyle.Fill;

                dicTabSetupPages.Add(pageType, newPage);
                return newPage;
            }
        }

        /// <summary>
        /// Unloads the previous setup control, then works out the selected tab's TabPages value
        /// from its position in tabPageAll and loads that tab's control with the current device.
        /// </summary>
        private void SelectedTabPageLoadData()
        {
            UnloadActivedPage();

            // Works only because tabPageAll and the TabPages enum share one order.
            activedPageType = (TabPages)tabPageAll.IndexOf(tabControl.SelectedTabPage);

            switch (activedPageType)
            {
                case TabPages.PageConnection:
                    {
                        PageDeviceConnection pageConn = this.GetSetupPage<PageDeviceConnection>(tabControl.SelectedTabPage, activedPageType);
                        pageConn.LoadData(pmodConfigManager, curNodeType, curDevice);

                        activedPage = pageConn;
                    }
                    break;

                case TabPages.PageChildConn:
                    {
                        PageChildDeviceConnection pageConn = this.GetSetupPage<PageChildDeviceConnection>(tabControl.SelectedTabPage, activedPageType);
                        pageConn.LoadData(pmodConfigManager, curNodeType, curDevice);

                        activedPage = pageConn;
                    }
                    break;

                case TabPages.PageInterlockingDevice:
                    {
                        PageInterlockingDevice pageInterlockDevice = this.GetSetupPage<PageInterlockingDevice>(tabControl.SelectedTabPage, activedPageType);
                        pageInterlockDevice.LoadData(pmodConfigManager, curDevice);

                        activedPage = pageInterlockDevice;
                    }
                    break;

                case TabPages.PagePTZ:
                    {
                        PagePTZSetting pagePTZ = this.GetSetupPage<PagePTZSetting>(tabControl.SelectedTabPage, activedPageType);
                        pagePTZ.LoadData(pmodConfigManager, curDevice);

                        activedPage = pagePTZ;
                    }
                    break;

                case TabPages.PageVideo:
                    {
                        PageVideoNew pageVideo = this.GetSetupPage<PageVideoNew>(tabControl.SelectedTabPage, activedPageType);
                        pageVideo.LoadData(pmodConfigManager, curDevice);

                        activedPage = pageVideo;
                    }
                    break;

                case TabPages.PageProximityCameras:
                    {
                        PageProximityCameras pageProximityCameras = this.GetSetupPage<PageProximityCameras>(tabControl.SelectedTabPage, activedPageType);
                        pageProximityCameras.LoadData(pmodConfigManager, curDevice);

                        activedPage = pageProximityCameras;
                    }
                    break;

                case TabPages.PageRelatedAudios:
                    {
                        PageAssociatedAudios pageAssociatedAudios = this.GetSetupPage<PageAssociatedAudios>(tabControl.SelectedTabPage, activedPageType);
                        pageAssociatedAudios.LoadData(pmodConfigManager, curDevice);

                        activedPage = pageAssociatedAudios;
                    }
                    break;

                case TabPages.PageRecording:
                    {
                        PageRecording pageRecording = this.GetSetupPage<PageRecording>(tabControl.SelectedTabPage, activedPageType);
                        pageRecording.LoadData(pmodConfigManager, curDevice);

                        activedPage = pageRecording;
                    }
                    break;

                case TabPages.PageCameraMulticast:
                    {
                        PageCameraMulticast pageCamMul = this.GetSetupPage<PageCameraMulticast>(tabControl.SelectedTabPage, activedPageType);
                        pageCamMul.LoadData(pmodConfigManager, curDevice);

                        activedPage = pageCamMul;
                    }
                    break;

                case TabPages.PageMembers:
                    {
                        PageTrackingGroupMembers pageTrackingGroupMembers = this.GetSetupPage<PageTrackingGroupMembers>(tabControl.SelectedTabPage, activedPageType);
                        pageTrackingGroupMembers.LoadData(pmodConfigManager, curDevice);

                        activedPage = pageTrackingGroupMembers;
                    }
                    break;

                case TabPages.PageLayout:
                    {
                        PageTrackingGroupLayout pageTrackingGroupLayout = this.GetSetupPage<PageTrackingGroupLayout>(tabControl.SelectedTabPage, activedPageType);
                        pageTrackingGroupLayout.LoadData(pmodConfigManager, curDevice);

                        activedPage = pageTrackingGroupLayout;
                    }
                    break;

                case TabPages.PageBasePoints:
                    {
                        PageTrackingOption pageTrackingOption = this.GetSetupPage<PageTrackingOption>(tabControl.SelectedTabPage, activedPageType);
                        // The last argument picks the mode: false here for base points, true in
                        // the EdgePoints case.
                        pageTrackingOption.LoadData(pmodConfigManager, curDevice, false);

                        activedPage = pageTrackingOption;
                    }
                    break;

                case TabPages.PageEdgePoints:
                    {
                        PageTrackingOption pageTrackingOption = this.GetSetupPage<PageTrackingOption>(tabControl.SelectedTabPage, activedPageType);
                        pageTrackingOption.LoadData(pmodConfigManager, curDevice, true);

                        activedPage = pageTrackingOption;
                    }
                    break;
            }

            // set AutoScrollMinSize.
            xtraScrollableControl1.AutoScrollMinSize = new System.Drawing.Size(
                activedPage.MinimumSize.Width > 0 ? activedPage.MinimumSize.Width + gabTabLeft + gabTabRight : 0,
                activedPage.MinimumSize.Height > 0 ? activedPage.MinimumSize.Height + gabTabTop + gabTabBottom : 0);
        }

        /// <summary>
        /// Rebuilds the visible tabs from the full list and then removes those that don't apply to
        /// curDevice. The nodeType parameter is passed in because curNodeType still holds the
        /// previous node while this runs.
        /// </summary>
        private void RearrangeTabPage(TeldaliaNodeType nodeType)
        {
            tabControl.BeginInit();
            tabControl.BeginUpdate();

            // Starting from an empty collection and re-adding every page resets removals made for
            // the previous device.
            tabControl.TabPages.Clear();

            try
            {
                foreach (var tab in tabPageAll)
                {
                    tabControl.TabPages.Add(tab);
                }

                // A nonzero parent ID marks a child device: it gets the child connection tab
                // instead of the normal one. One of the two always stays, so TabPages[0] below
                // always exists.
                if (curDevice.ParentDeviceID != 0)
                {
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageConnection]);
                }
                else
                {
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageChildConn]);
                }

                if (curDevice.IsCamera)
                {
                    NetworkDeviceModel videoDeviceModel = curDevice.NetworkDeviceModel;
                    if (curDevice.Camera == null)
                    {
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PagePTZ]);
                        CustomMessageBox.Show("Camera data is NULL", "Error", MessageBoxButtons.OK);
                    }
                    else
                    {
                        // && binds tighter than ||, so PTZ goes when all six counts are at most 0
                        // or when PTZ is disabled. For example, MaxPresetCount of 16 with
                        // PTZEnabled false still removes the tab.
                        if (videoDeviceModel.MaxPresetCount <= 0 && 
                            videoDeviceModel.MaxPresetTourCount <= 0 && 
                            videoDeviceModel.MaxPatternTourCount <= 0 &&
                            videoDeviceModel.MaxSwingCount <= 0 &&
                            videoDeviceModel.MaxOtherTourCount <= 0 &&
                            videoDeviceModel.MaxAuxiliaryCount <= 0 || !curDevice.Camera.PTZEnabled)
                        {
                            tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PagePTZ]);
                        }

                        if (videoDeviceModel.MaxAudioOutCount <= 0)
                        {
                            tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageRelatedAudios]);
                        }

                        // StorageServerID == 0 : not assigned stroage
                        if (curDevice.StorageServerID <= 0)
                        {
                            tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageVideo]);
                            tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageRecording]);
                            tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageCameraMulticast]);
                        }
                        else if(videoDeviceModel.MaxStreamCount <= 1)
                        {
                            tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageCameraMulticast]);
                        }
                    }

                    if (!this.SystemSettings.General_IsInterlockFunctionEnabled)
                    {
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageInterlockingDevice]);
                    }

                    //Deleted the tab when the device is police camera.
                    if (this.ConfigManager.Capabilty.IsSupportSmartPoliceCamera &&
                        curDevice.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.MovableDevice)
                    {
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageInterlockingDevice]);
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PagePTZ]);
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageVideo]);
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageProximityCameras]);
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageCameraMulticast]);
                    }
                }
                else
                {
                    // Non-camera devices lose every camera-specific tab.
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageInterlockingDevice]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PagePTZ]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageVideo]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageRelatedAudios]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageRecording]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageProximityCameras]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageCameraMulticast]);
                }

                // If device is not tracking group
                if (curDevice.DeviceModel == null || curDevice.DeviceModel.DeviceTypeEnum != DeviceTypeEnum.TrackingGroup)
                {
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageMembers]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageLayout]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageBasePoints]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageEdgePoints]);
                }

                //If Device settings page was displayed earlier, display that setup tab page again, if not display first tab page.
                if (dicSelectedTabPage.ContainsKey(GetNodeGroupType(nodeType)) && 
                    tabControl.TabPages.Contains(tabPageAll[(int)dicSelectedTabPage[GetNodeGroupType(nodeType)]]))
                {
                    tabControl.SelectedTabPage = tabPageAll[(int)dicSelectedTabPage[GetNodeGroupType(nodeType)]];
                }
                else
                {
                    tabControl.SelectedTabPage = tabControl.TabPages[0];
                }
            }
            finally
            {
                // Runs in finally so the control leaves update mode even when curDevice is null
                // and a NullReferenceException ends the rearrangement.
                tabControl.EndUpdate();
                tabControl.EndInit();
            }
        }

        /// <summary>
        /// Only setup controls that implement IUnloadable are asked to release their data; others
        /// are left as they are.
        /// </summary>
        private void UnloadActivedPage()
        {
            //Unload activated page
            if (activedPage != null && activedPage is IUnloadable)
            {
                ((IUnloadable)activedPage).UnloadData();
            }
        }

        #endregion

        #region Interface IConfigNodePage

        /// <summary>
        /// Explicit implementation that forwards to Control.Visible.
        /// </summary>
        bool IConfigNodePage.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

        /// <summary>
        /// Holds the only event subscriptions, which Uninitialize removes during disposal.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager model, IConfigGroupPage groupPage)
        {
            pmodConfigManager = model;
            configGroupPage = groupPage;

            this.ConfigManager.NavGroupSelected += ConfigManager_NavGroupSelected;
            configGroupPage.SelectedObjectChanged += configGroupPage_SelectedObjectChanged;
        }

        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            Form waitingForm = null;
            try
            {
                // dataObject that isn't a Device yields null, which makes RearrangeTabPage throw;
                // the catch below only logs it.
                curDevice = dataObject as Device;

                // Needs curDevice already set, because the tab rules read it.
                RearrangeTabPage(nodeType);

                // Set after RearrangeTabPage and before SetSelectedTabPage, so the selected tab is
                // recorded under the new node's group.
                curNodeType = nodeType;

                // Caution: must display wating form start in here.
                waitingForm = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Circle, Properties.Resources.PleaseWaiting, Properties.Resources.LoadingStep_LoadDataFromServer, false, true);

                SelectedTabPageLoadData();
                // Records the tab actually shown, which may be the fallback first tab rather than
                // the remembered one.
                SetSelectedTabPage((TabPages)tabPageAll.IndexOf(tabControl.SelectedTabPage));

                SetTopPageText(curDevice);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers get no sign that loading failed.
                LogWriter.WriteLogEntry(ex, LogType.Error);
            }
            finally
            {
                if (waitingForm != null)
                {
                    // Closed in finally, so the waiting form never outlives a failed load.
                    WaitingFormCreater.Close(waitingForm);
                }
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Reloads the newly selected tab and records it as the remembered tab for the current node
        /// group.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Skips loading while disposal is running, since pages being disposed can change the
            // selection.
            if (this.ControlDisposing) { return; }

            Form waitingForm = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Circle, Properties.Resources.PleaseWaiting, Properties.Resources.LoadingStep_LoadDataFromServer);

            try
            {
                SelectedTabPageLoadData();
                SetSelectedTabPage((TabPages)tabPageAll.IndexOf(tabControl.SelectedTabPage));
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Error);
            }

            // Reached even after an exception, because the catch block does not rethrow.
            WaitingFormCreater.Close(waitingForm);
        }

        /// <summary>
        /// Unloads the active setup control when the user moves to another navigation group; the
        /// next LoadData loads it again.
        /// </summary>
        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (this.ControlDisposing) { return; }
            
            //if newNavGroup is None don't excute dispose.
            //because when this class is excuting BeforeDisposeComponents somewhere send none event.
            if (newNavGroup != ConfigManagerNavGroup.None)
            {
                UnloadActivedPage();
            }
        }

        /// <summary>
        /// Unloads the active setup control when the group page's selection changes, before the
        /// next device's data arrives.
        /// </summary>
        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) { return; }

            UnloadActivedPage();
        }

        #endregion
    }
}
