/*
 * Drives the search screen: a camera tree, a selected-camera list, a media controller bar,
 * dockable tool panels and a host panel that shows one search page at a time (status, preview or
 * smart). Setting the model's SearchType raises SearchTypeChanged, and LoadSearchPage then swaps
 * pages along with the media controllers kept per page type in dicMediaControllers. Commands from
 * CommandExecuted open and close tool panels, add bookmarks, switch failover search mode and track
 * per-device search records that are later reported as events. Failover results arrive through
 * LogSearchResult, build up in a buffer and become a grouped tree for the failover viewer.
 * Initialize subscribes and restores layout history, and Dispose runs Uninitialize, which undoes
 * both.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using TeldaliaSharedResources = Teldalia.SharedResources;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.TreeNodes;
using Teldalia.Client.PresentationModel.Interfaces;
using Teldalia.Client.Search.DockPanels;
using Teldalia.Client.Search.Pages;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TimeLine;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.VideoSystem;
using Teldalia.Client.Search.Properties;

#endregion

namespace Teldalia.Client.Search
{
    public class SearchModule : TeldaliaPageBase, IClientModule
    {

        /// <summary>
        /// Result of GetRecordingScheduleState. It decides which icon
        /// systemViewer1_CustomDrawNodeCell draws and which tooltip text
        /// systemViewer1_TreeMouseMove shows for a camera's recording schedule column.
        /// </summary>
        private enum CameraRecSchedState
        {
            /// <summary>
            /// Also returned when there is no camera or the camera's device has no storage server,
            /// so those cases get the same icon and tooltip as a camera with no recording schedule.
            /// </summary>
            NoRecSchedules,
            Active,
            NotActive,
            NotActiveNoStorage
        }

        /// <summary>
        /// Win32 GetFocus returns the handle of the window that has keyboard focus on the calling
        /// thread, or zero when none does. ProcessCmdKey uses it to find the focused control before
        /// treating keys as shortcuts.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetFocus();


        #region Private Fields

        /// <summary>
        /// Set in Initialize and set to null in Uninitialize. Many members cast it to
        /// ClientModulePresentationBase to reach DataModel, Connection, CommandsModel and
        /// VideoManager.
        /// </summary>
        private PmodSearch pmodSearch;
        /// <summary>
        /// Created on first read of the DockHandler property around dockManagerSearch, unless a
        /// value was assigned first.
        /// </summary>
        private DockHandler dockHandler;
        /// <summary>
        /// Holds one media controller for each page type that currently has a page. LoadSearchPage
        /// adds one when it creates a page. It removes Preview and Smart controllers when those
        /// pages are left, and keeps the Status controller for reuse.
        /// </summary>
        private Dictionary<SearchPageType, IMediaController> dicMediaControllers = new Dictionary<SearchPageType, IMediaController>();
        /// <summary>
        /// An open tool panel for each dock type. Having a key means the tool is open.
        /// ShowDockingTool adds entries and HideDockingTool removes them.
        /// </summary>
        private Dictionary<ClientDockPanelType, DockPanel> dicDockPanels = new Dictionary<ClientDockPanelType, DockPanel>();
        /// <summary>
        /// Content control shown inside each open tool panel, kept in step with dicDockPanels.
        /// HideDockingTool reads it by direct index and disposes the control.
        /// </summary>
        private Dictionary<ClientDockPanelType, Control> dicDockPages = new Dictionary<ClientDockPanelType, Control>();
        /// <summary>
        /// Holds the ID returned by StartFailoverDeviceSearch when failover mode is switched on.
        /// Until then it keeps its default of zero.
        /// </summary>
        private int searchID;
        /// <summary>
        /// Raw result rows, one dictionary per row with FailoverSSID and DeviceID keys. They build
        /// up across result batches until the final batch and are cleared each time failover mode
        /// is switched on.
        /// </summary>
        private List<Dictionary<string, object>> failoverDeviceDatas = new List<Dictionary<string, object>>();
        /// <summary>
        /// Open search records keyed by DeviceID, with at most one per device.
        /// RecordFailoverDeviceSearch opens them, RecordingFailoverDeviceSearchResult widens their
        /// time span, and RecordingFailoverDeviceSearch reports and removes them.
        /// </summary>
        private Dictionary<int, DeviceSearchRecord> _deviceSearchRecords = new Dictionary<int, DeviceSearchRecord>();
        /// <summary>
        /// Exists only while failover search mode is on. It is created when the mode is entered and
        /// disposed and nulled when it is left.
        /// </summary>
        private FailoverViewer failoverViewer;

        #endregion


        #region Constructors and Destructor

        /// <summary>
        /// 생성자
        /// </summary>
        public SearchModule(PmodSearch model)
        {
            // Must run first. Initialize uses pageSelectedCameraList1 and tileKeyController1, and
            // RestoreHistories uses navBarControl1 and systemViewer1, and all of them are created
            // here.
            InitializeComponent();

            // Runs before InitializeTreeList because that method reads DataModel through
            // PresentationModel, which Initialize assigns.
            this.Initialize(model);
            this.InitializeTreeList();

            // Root holds layoutSelectedCameras as its only layout group. Collapsing it here leaves
            // no expanded group, so the ShowHideSplitter call below hides splitterItem1.
            this.layoutSelectedCameras.Expanded = false;

            this.ShowHideSplitter();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Many call sites cast this value to ClientModulePresentationBase. Reading it after
        /// Uninitialize returns null.
        /// </summary>
        protected PmodSearch PresentationModel
        {
            get { return pmodSearch; }
            set { pmodSearch = value; }
        }

        #endregion


        #region IClientModule 멤버

        public ClientModuleType ClientModuleType
        {
            // Fixed value that identifies this module as the search module to whoever hosts
            // IClientModule instances.
            get { return ClientModuleType.Search; }
        }

        /// <summary>
        /// 발행자 객체를 반환
        /// </summary>
        public IClientModulePM ModulePresentationModel
        {
            // Returns the same object as PresentationModel, so it is null once Uninitialize has
            // run.
            get { return this.pmodSearch; }
        }

        public DockHandler DockHandler
        {
            get
            {
                // Lazy creation. Assigning null through the setter makes the next read build a new
                // handler around dockManagerSearch.
                if (this.dockHandler == null)
                    this.dockHandler = new DockHandler(this.dockManagerSearch);
                return this.dockHandler;
            }
            set
            {
                this.dockHandler = value;
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Adds a panel next to an existing one, in the same container when the panel already has a
        /// parent. Both the container and the new panel are shown.
        /// </summary>
        private DockPanel AddChildDockPanel(DockPanel panel)
        {
            // The new panel joins the parent container when one exists and keeps that container's
            // current layout. Only a panel with no parent gets its new container switched to tabs.
            DockPanel newPanel = null;
            if (panel.ParentPanel != null)
                newPanel = panel.ParentPanel.AddPanel();
            else
            {
                // The next line sets Tabbed on panel.ParentPanel, and the shared Show call below
                // uses it too. Both rely on AddPanel having placed the two panels in a container.
                newPanel = panel.AddPanel();
                panel.ParentPanel.Tabbed = true;
            }

            panel.ParentPanel.Show();
            newPanel.Show();

            return newPanel;
        }

        /// <summary>
        /// DockPanel 추가
        /// </summary>
        private DockPanel AddDockPanel()
        {
            DockPanel newPanel = null;
            // The first visible panel found becomes the host, so a newly opened tool joins the
            // group the user can already see.
            foreach (DockPanel existPanel in this.dockManagerSearch.Panels)
            {
                if (existPanel.Visibility == DockVisibility.Visible)
                {
                    newPanel = this.AddChildDockPanel(existPanel);
                    break;
                }
            }

            if (newPanel == null)
            {
                // No panel is visible. The first existing panel is used even if it is hidden, and
                // AddChildDockPanel shows its container again.
                if (this.dockManagerSearch.Panels.Count > 0)
                {
                    newPanel = this.AddChildDockPanel(this.dockManagerSearch.Panels[0]);
                }
                else
                {
                    // No panels exist at all, so a fresh panel is docked on the right.
                    newPanel = this.dockManagerSearch.AddPanel(DockingStyle.Right);
                    // Default size for the first panel when none exist yet.
                    newPanel.Size = new Size(331, 744);
                }
            }

            return newPanel;
        }

        /// <summary>
        /// 도킹 도구 창을 보인다.
        /// </summary>
        private System.Windows.Forms.Control ShowDockingTool(ClientDockPanelType type)
        {
            // An already open tool is just shown again, together with its container. In this
            // branch the DockPanel is returned and not the content control, so callers that need
            // the page must read dicDockPages.
            if (this.dicDockPanels.ContainsKey(type))
            {
                if (this.dicDockPanels[type].ParentPanel != null)
                {
                    this.dicDockPanels[type].ParentPanel.Show();
                    this.dicDockPanels[type].Show();
                }
                else
                    this.dicDockPanels[type].Show();
                return dicDockPanels[type];
            }

            // A new panel is created and registered under the type before its content is built.
            DockPanel panel = this.AddDockPanel();

            Control page = this.dicDockPanels.ContainsKey(type) ? this.dicDockPanels[type] : null;
            this.dicDockPanels.Add(type, panel);


            // Each case sets the caption, the tab text and usually an icon index into
            // toolbarImageList, which is the dock manager's image list. Each case also forbids
            // docking at the top or bottom and floating.
            switch (type)
            {
                case ClientDockPanelType.Hotspot:
                    panel.Text = Properties.Resources.Hotspot;
                    panel.TabText = Properties.Resources.Hotspot;
                    panel.ImageIndex = 1;
                    panel.Options.AllowDockBottom = false;
                    panel.Options.AllowDockTop = false;
                    panel.Options.AllowFloating = false;
                    if (page == null)
                    {
                        // The hotspot panel binds to the active page's stream. It is pointed at
                        // the selected tile's camera only when that tile has an assignment.
                        IDisplayControl displayControl = this.PresentationModel.ActiveSearchPage.DisplayControl;
                        Client.Search.DockPanels.HotspotDockPanel hotspotDockPanel =
                            new Client.Search.DockPanels.HotspotDockPanel();
                        // The hotspot panel is loaded with the active page's stream session ID, so
                        // it refers to the video that page is playing.
                        hotspotDockPanel.LoadData(this.PresentationModel, displayControl.StreamSessionID);
                        if (displayControl.SelectedTile != null && displayControl.SelectedTile.TileAssignment != null &&
                            displayControl.SelectedTile.TileAssignment.HasAssignment)
                        {
                            hotspotDockPanel.SetActiveDisplay(displayControl.SelectedTile.DisplayID, displayControl.SelectedTile.TileAssignment.Camera);
                            hotspotDockPanel.ActivateHotspot();
                        }
                        page = hotspotDockPanel;
                    }
                    break;
                case ClientDockPanelType.Bookmarks:
                    panel.Text = Properties.Resources.Bookmark;
                    panel.TabText = Properties.Resources.Bookmark;
                    panel.ImageIndex = 0;
                    panel.Options.AllowDockBottom = false;
                    panel.Options.AllowDockTop = false;
                    panel.Options.AllowFloating = false;
                    if (page == null)
                    {
                        BookmarkDockPanel bookmarkDockPanel = new BookmarkDockPanel();
                        // Uses the model's shared bookmark presentation model. The
                        // BookmarkSelected subscription is removed again in HideDockingTool before
                        // the panel is disposed.
                        bookmarkDockPanel.Initialize(this.PresentationModel.PmodBookmark);
                        bookmarkDockPanel.BookmarkSelected += this.bookmarkDockPanel1_BookmarkSelected;
                        page = bookmarkDockPanel;
                    }
                    break;
                case ClientDockPanelType.SmartSearch:
                    panel.Text = Properties.Resources.SmartResult;
                    panel.TabText = Properties.Resources.SmartResult;
                    panel.Options.AllowDockBottom = false;
                    panel.Options.AllowDockTop = false;
                    panel.Options.AllowFloating = false;
                    if (page == null)
                    {
                        PageSmartResult pageSmartResult = new PageSmartResult();
                        // A date picked in the result list goes through
                        // pageSmartResult1_SelectedDateTime to the smart search page.
                        // HideDockingTool removes this subscription.
                        pageSmartResult.SelectedDateTime += this.pageSmartResult1_SelectedDateTime;
                        page = pageSmartResult;
                    }
                    break;
                case ClientDockPanelType.FailoverSearch:
                    panel.Text = Properties.Resources.FailoverHistory;
                    panel.TabText = Properties.Resources.FailoverHistory;
                    panel.ImageIndex = 2;
                    panel.Options.AllowDockBottom = false;
                    panel.Options.AllowDockTop = false;
                    panel.Options.AllowFloating = false;
                    if (page == null)
                    {
                        PageFailoverHistory pageFailoverHistory = new PageFailoverHistory();
                        // Loads failover history through the connection. Picking a server entry
                        // raises SelectedFailoverServerEvent, and page_SelectedFailoverServerEvent
                        // handles it by moving the active page's search time.
                        pageFailoverHistory.LoadData(this.PresentationModel.Connection);
                        pageFailoverHistory.SelectedFailoverServerEvent += this.page_SelectedFailoverServerEvent;
                        page = pageFailoverHistory;
                    }
                    break;
            }

            // An entry is added only if none exists for the type. If one were present, it would
            // stay and the new page would only be placed in the panel.
            if (!this.dicDockPages.ContainsKey(type))
            {
                this.dicDockPages.Add(type, page);
            }

            // The content fills the panel. The content control is what is returned for a newly
            // opened tool, unlike the re-show branch above.
            panel.Controls.Add(page);
            page.Dock = DockStyle.Fill;

            return page;
        }

        /// <summary>
        /// 도킹 도구 창을 숨긴다.
        /// </summary>
        private void HideDockingTool(DockPanel panel)
        {
            // Finds the type by reference equality on the panel. A panel that does not belong to
            // this module keeps type None and is ignored.
            ClientDockPanelType type = ClientDockPanelType.None;
            foreach (ClientDockPanelType clientDockPanelType in this.dicDockPanels.Keys)
            {
                if (this.dicDockPanels[clientDockPanelType] == panel)
                {
                    type = clientDockPanelType;
                    break;
                }
            }
            if (type != ClientDockPanelType.None)
            {
                this.HideDockingTool(type);
            }
        }

        /// <summary>
        /// 도킹 도구 창을 숨긴다.
        /// </summary>
        private void HideDockingTool(ClientDockPanelType type)
        {
            // Returns quietly when the tool is not open, so callers such as the leave-failover
            // path can hide it without checking first.
            if (!this.dicDockPanels.ContainsKey(type))
            {
                return;
            }

            // The content is detached from the panel before the panel is removed, so the page is
            // not a child of the removed panel and is disposed separately at the end.
            this.dicDockPanels[type].ControlContainer.Controls.Clear();
            this.dockManagerSearch.RemovePanel(this.dicDockPanels[type]);
            this.dicDockPanels.Remove(type);
            // Direct indexing depends on dicDockPanels and dicDockPages always holding the same
            // keys, which ShowDockingTool and this method maintain together.
            Control page = dicDockPages[type];
            this.dicDockPages.Remove(type);

            // Undoes the per-type subscriptions made in ShowDockingTool. For failover, the viewer
            // is cleared with null data instead, because its tree was filled from search results
            // and not from this page.
            switch (type)
            {
                case ClientDockPanelType.Bookmarks:
                    BookmarkDockPanel bookmarkDockPanel = page as BookmarkDockPanel;
                    bookmarkDockPanel.BookmarkSelected -= this.bookmarkDockPanel1_BookmarkSelected;
                    break;
                case ClientDockPanelType.SmartSearch:
                    PageSmartResult pageSmartResult = page as PageSmartResult;
                    pageSmartResult.SelectedDateTime -= this.pageSmartResult1_SelectedDateTime;
                    break;
                case ClientDockPanelType.FailoverSearch:
                    {
                        if (this.failoverViewer != null)
                        {
                            this.failoverViewer.LoadData(null);
                        }
                    }
                    break;
                case ClientDockPanelType.Hotspot:
                    break;
            }

            // Disposal comes last, after every reference to the page in both dictionaries and in
            // event handlers is gone.
            page.Dispose();
        }

        /// <summary>
        /// 도킹 도구 창을 숨긴다.
        /// </summary>
        /// <param name="force">강제로 숨김</param>
        private void HideDockingTools(bool force)
        {
            // Keys are copied out first because HideDockingTool removes entries from
            // dicDockPanels, and changing a Dictionary while enumerating it throws
            // InvalidOperationException.
            List<DockPanel> removeList = new List<DockPanel>();
            foreach (DockPanel dockPanel in this.dicDockPanels.Values)
            {
                removeList.Add(dockPanel);
            }
            foreach (DockPanel dockPanel in removeList)
            {
                // Force tears down every tool. Otherwise only panels the dock manager reports as
                // Hidden are torn down, which is how a panel closed by the user is detected.
                if (force || dockPanel.Visibility == DockVisibility.Hidden)
                {
                    this.HideDockingTool(dockPanel);
                }
            }
        }

        /// <summary>
        /// 사용자 옵션상의 내용들을 히스토리에 저장한다.
        /// </summary>
        private void SaveHistories()
        {
            // Saves the pane state, the pane width and the tree layout string. RestoreHistories
            // reads the same three values back on the next start.
            this.PresentationModel.History_NavBarExpand = navBarControl1.OptionsNavPane.NavPaneState == NavPaneState.Expanded;
            this.PresentationModel.History_NavBarWidth = navBarControl1.Width;
            this.PresentationModel.History_TreeListLayout = systemViewer1.GetLayoutString();
        }

        /// <summary>
        /// 단말기에 저장되었던 히스토리값에 따라 메뉴를 조정한다.
        /// </summary>
        private void RestoreHistories()
        {
            // 네비게이션 바의 상태를 원래대로 되돌린다.
            this.navBarControl1.OptionsNavPane.NavPaneState = (this.PresentationModel.History_NavBarExpand) ? NavPaneState.Expanded : NavPaneState.Collapsed;
            // The saved width is applied only if it is positive, so a zero or missing history
            // keeps the designer width.
            if (this.PresentationModel.History_NavBarExpand && this.PresentationModel.History_NavBarWidth > 0)
                this.navBarControl1.OptionsNavPane.ExpandedWidth = this.PresentationModel.History_NavBarWidth;

            // The stored width is also applied to the control itself while the pane is open. This
            // is a separate step from setting ExpandedWidth above.
            if (this.navBarControl1.OptionsNavPane.NavPaneState != NavPaneState.Collapsed && this.PresentationModel.History_NavBarWidth > 0)
                this.navBarControl1.Width = this.PresentationModel.History_NavBarWidth;

            // The tree layout is restored with whatever string was saved, and SetLayoutString
            // handles that string as it is.
            this.systemViewer1.SetLayoutString(this.PresentationModel.History_TreeListLayout);
        }

        /// <summary>
        /// Runs Uninitialize for both values of disposing. Dispose calls it before the designer
        /// components are disposed.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.Uninitialize();
        }

        /// <summary>
        /// Sets up the camera tree once, in order: connection filter, allowed node types, drag and
        /// drop types, status columns, multi-select, data binding, popup handlers, refresh,
        /// expansion and connection status.
        /// </summary>
        private void InitializeTreeList()
        {
            // 초기화
            this.systemViewer1.SetVisibleConnectionType(ConnectionType.Search);
            // The main tree shows only these node types. The drag and drop list below also allows
            // Display nodes but leaves out StorageServer.
            this.systemViewer1.SetAllowedNodeTypes(SystemViewer.AllowedType.Main,
                new List<TeldaliaNodeType>
                    {
                        TeldaliaNodeType.StorageServer,
                        TeldaliaNodeType.AnalogCamera,
                        TeldaliaNodeType.IPCamera,
                        TeldaliaNodeType.IOBoard,
                        TeldaliaNodeType.VideoServer,
                        TeldaliaNodeType.DVR,
                        TeldaliaNodeType.CustomGroup
                    });

            this.systemViewer1.AddAllowedDragDropTypes(new List<TeldaliaNodeType>
			{
				TeldaliaNodeType.VideoServer,
				TeldaliaNodeType.AnalogCamera,
				TeldaliaNodeType.IPCamera,
				TeldaliaNodeType.IOBoard,
				TeldaliaNodeType.CustomGroup,
				TeldaliaNodeType.Display,
				TeldaliaNodeType.DVR
			});

            // Check 컬럼 설정
            this.systemViewer1.ShowAllStatusImageColumns(false);
            // All status columns are hidden, then only these two are shown. Their cells are
            // painted by systemViewer1_CustomDrawNodeCell and their headers by
            // systemViewer1_CustomDrawColumnHeader.
            this.systemViewer1.ShowStatusImageColumns(new List<SystemViewer.StatusImageColumn>
			{
				SystemViewer.StatusImageColumn.RecordingSchedule,
				SystemViewer.StatusImageColumn.AssignedDevice
			}, true);

            // 다중 선택 가능
            this.systemViewer1.GetTreeListByViewMode(SystemViewerMode.SystemView).OptionsSelection.MultiSelect = true;
            // Both view modes allow multi-select, so switching view mode keeps the same selection
            // behaviour.
            this.systemViewer1.GetTreeListByViewMode(SystemViewerMode.SystemSiteView).OptionsSelection.MultiSelect = true;

            // 데이터  표시
            this.systemViewer1.Initialize(((ClientModulePresentationBase)PresentationModel).DataModel);
            // Each view mode gets its own popup handler instance, and both use the same search
            // model.
            this.systemViewer1.SetPopupHandler(SystemViewerMode.SystemView, new SystemTreePopupHandler(this.PresentationModel));
            this.systemViewer1.SetPopupHandler(SystemViewerMode.SystemSiteView, new SystemTreePopupHandler(this.PresentationModel));
            this.systemViewer1.RefreshDataSource();
            // Expansion happens after RefreshDataSource so that there are nodes to expand. NVR
            // products leave the tree collapsed, and all other products open the first level.
            if (((ClientModulePresentationBase)this.PresentationModel).DataModel.SystemSettings.General_ProductTypeEnum != ProductTypeEnum.NVR)
                this.systemViewer1.ExpandByLevel(1);

            // Connection status display is turned on for both trees unless the system is a package
            // type. Each tree is null-checked because a view mode may have no tree.
            if (!((ClientModulePresentationBase)this.PresentationModel).DataModel.SystemSettings.General_IsPackageType)
            {
                TeldaliaTreeList serverTree = systemViewer1.GetTreeListByViewMode(SystemViewerMode.SystemView);
                if (serverTree != null)
                {
                    serverTree.ShowConnectionStatus = true;
                }
                TeldaliaTreeList zoneTree = systemViewer1.GetTreeListByViewMode(SystemViewerMode.SystemSiteView);
                if (zoneTree != null)
                {
                    zoneTree.ShowConnectionStatus = true;
                }
            }
        }

        /// <summary>
        /// Subscriptions made here are undone in Uninitialize. History is restored after the key
        /// map loads. The module load is then reported to the server as an event.
        /// </summary>
        private void Initialize(PmodSearch model)
        {
            // The model is stored before any subscription, because the handlers read
            // PresentationModel as soon as they are raised.
            this.PresentationModel = model;

            // 발행자가 생성한 트리 검색 페이지가 활성화됨을 Event Subscribe
            this.PresentationModel.SearchTypeChanged += this.PresentationModel_SearchTypeChanged;
            ((ClientModulePresentationBase)PresentationModel).CommandExecuted += this.PresentationModel_CommandExecuted;
            // Tree change notifications. They may arrive off the UI thread, and the handler queues
            // them with BeginInvoke.
            this.PresentationModel.ViewListChanged += this.PresentationModel_ViewListChanged;
            this.PresentationModel.SearchInLiveEvent += this.PresentationModel_SearchInLiveEvent;
            ((ClientModulePresentationBase)this.PresentationModel).Connection.LogSearchResult += this.Connection_LogSearchResult;

            // The list is loaded from the model before the ChangedSelectedDevice subscription is
            // made on the next line.
            this.pageSelectedCameraList1.LoadData(model);
            this.pageSelectedCameraList1.ChangedSelectedDevice += this.pageSelectedCameraList1_ChangedSelectedDevice;

            //장비 Control용 Activate KeyMap을 Binding해준다.
            this.tileKeyController1.Initialize(((ClientModulePresentationBase)PresentationModel).Connection);
            // The key map is loaded here, but it has no display control yet. LoadSearchPage
            // assigns the active page's display control to tileKeyController1.DisplayControl.
            this.tileKeyController1.Load();

			// 히스토리에 저장된 값에 따라 Layout 조정한다.
			this.RestoreHistories();

            ((ClientModulePresentationBase)model).Connection.EventReporter.ReportEvent(
                EventTypeEnum.SearchModuleRecord, EventSourceType.User, ((ClientModulePresentationBase)model).Connection.User.UserID, string.Empty, DateTime.Now);
        }

        /// <summary>
        /// 모듈 종료 때 불림
        /// </summary>
        private void Uninitialize()
        {
            // All tool panels are removed first, whatever their visibility, while the model is
            // still set.
            this.HideDockingTools(true);

            // 히스토리
            if (this.PresentationModel != null)
            {
                this.SaveHistories();

                // Every search page registered in the model is disposed, including the Status
                // page, which is kept alive across page switches.
                foreach (ISearchModule module in this.PresentationModel.GetSearchModules())
                {
                    module.Dispose();
                }

                // Event Unsubscribe
                this.PresentationModel.SearchTypeChanged -= this.PresentationModel_SearchTypeChanged;
                ((ClientModulePresentationBase)this.PresentationModel).CommandExecuted -= this.PresentationModel_CommandExecuted;
                this.PresentationModel.ViewListChanged -= this.PresentationModel_ViewListChanged;
                this.PresentationModel.SearchInLiveEvent -= this.PresentationModel_SearchInLiveEvent;
                ((ClientModulePresentationBase)this.PresentationModel).Connection.LogSearchResult -= this.Connection_LogSearchResult;

                ((ClientModulePresentationBase)this.PresentationModel).Dispose();
                this.PresentationModel = null;
            }

            // The selected-camera list subscription is removed even when the model was already
            // null.
            if (this.pageSelectedCameraList1 != null)
            {
                this.pageSelectedCameraList1.ChangedSelectedDevice -= this.pageSelectedCameraList1_ChangedSelectedDevice;
            }
        }

        /// <summary>
        /// Maps a page type to its layout XML file in GlobalProperties.LayoutFolder. Any other
        /// type, such as None, gives an empty string.
        /// </summary>
        private string GetLayoutFilePath(SearchPageType pageType)
        {
            switch (pageType)
            {
                case SearchPageType.Status:
                    return Path.Combine(GlobalProperties.LayoutFolder, "StatusSearch_Layout.xml");
                case SearchPageType.Smart:
                    return Path.Combine(GlobalProperties.LayoutFolder, "SmartSearch_Layout.xml");
                case SearchPageType.Preview:
                    return Path.Combine(GlobalProperties.LayoutFolder, "PreviewSearch_Layout.xml");
            }
            return "";
        }

        /// <summary>
        /// Every search type except Preview and Smart maps to the Status page. For example, setting
        /// Status lands on the Status page.
        /// </summary>
        private SearchPageType GetSearchPageTypeBy(SearchTypeEnum searchType)
        {
            switch (searchType)
            {
                case SearchTypeEnum.Preview:
                    return SearchPageType.Preview;
                case SearchTypeEnum.Smart:
                    return SearchPageType.Smart;
                default:
                    return SearchPageType.Status;
            }
        }

        /// <summary>
        /// 검색 모듈들을 로드한다.
        /// </summary>
        private void LoadSearchPage()
        {
			// The old page and its type are captured before anything changes. They supply the
			// search time and selected camera carried to the new page, and they are used to tear
			// down the old page afterwards.
			SearchPageType oldPageType = this.PresentationModel.ActiveSearchPageType;
			ISearchModule oldPage = this.PresentationModel.ActiveSearchPage;
			
			// 새 페이지의 타입을 가져옴
            SearchPageType pageType = this.GetSearchPageTypeBy(this.PresentationModel.SearchType);

            // Order of steps: read the old page, pick the new type, reset ribbon items, clear the
            // host, reuse or create the page and its controller, hide tool panels on a type
            // change, host and activate the new page, bind the key map, then stop the old
            // controller and dispose old preview or smart pages.
            ISearchModule page = null;

            // Reset on every page switch. The smart result dock button is hidden and the timeline
            // check item is allowed again.
            this.PresentationModel.RibbonStatus.Items[RibbonItemEnum.DockSmartResult].Visible = false;
            this.PresentationModel.RibbonStatus.Items[RibbonItemEnum.CheckItem_SearchTimeLine].IsAllowed = true;
            // The failover history button is shown only when failover settings exist. Motion
            // search requires a license with at least one SS count.
            this.PresentationModel.RibbonStatus.Items[RibbonItemEnum.CheckItem_FailoverSearch].Visible = this.PresentationModel.HasFailoverSettings();
            // The old page is only taken out of the host panel here. Whether it is disposed is
            // decided at the end of the method.
            this.panSearchPage.Controls.Clear();

            // Motion search visibility is recalculated only when a license is loaded. Otherwise
            // the button keeps its previous visibility.
            if (((ClientModulePresentationBase)this.PresentationModel).DataModel.LicenseManager.CurrentLicense != null)
                this.PresentationModel.RibbonSearchMotion.Visible = ((ClientModulePresentationBase)this.PresentationModel).DataModel.LicenseManager.CurrentCapacity.SSCount > 0;

            // 현재 동작 중인 검색 페이지 타입 중, 현재 발행자가 생성한 페이지와 동일한 타입이 있는지 확인
            if (this.PresentationModel.HaveSearchModule(pageType))
            {
                // 동일한 검색 페이지가 있으면 바초점만 맞춘다.
                page = this.PresentationModel.GetSearchModule(pageType);

                // Reuse requires a media controller to be registered in dicMediaControllers for
                // pageType. Pages and controllers are added and removed together.
                this.pageMediaController1.Initialize((dicMediaControllers[pageType] as PmodMediaController));

                // A reused page is reloaded with the old page's search time and selected camera.
                // When the status type is selected while the Status page is already active,
                // oldPage and page are the same object, so it reloads with its own values.
                switch (pageType)
                {
                    case SearchPageType.Status:
                        PageStatusSearch pageStatusSearch1 = page as PageStatusSearch;
                        pageStatusSearch1.LoadData(this.PresentationModel.SearchType, oldPage.SearchTime, oldPage.SelectedCamera);
                        // The flags per page are: Status enables both the tree and the
                        // selected-camera list, Preview only the tree, and Smart neither.
                        this.EnableTreeView(true, true);
                        break;
                    case SearchPageType.Preview:
                        PagePreviewSearch pagePreviewSearch = page as PagePreviewSearch;
						pagePreviewSearch.LoadData(oldPage.SelectedCamera, oldPage.SearchTime);
                        this.EnableTreeView(true, false);
                        break;
                    case SearchPageType.Smart:
                        PageSmartSearch pageSmartSearch = page as PageSmartSearch;
						pageSmartSearch.LoadData(oldPage.SelectedCamera, oldPage.SearchTime);
                        this.EnableTreeView(false, false);
                        break;
                }
            }
            else
            {
                // 동일한 검색 페이지가 없으면 새로운 검색 페이지를 만든다.

                //PmodMediaController를 생성한 후 Dictionary에 입력해준다.
				dicMediaControllers.Add(pageType, new PmodMediaController(this.PresentationModel));

                // A new page starts at the same playback time as the page being left. On the very
                // first load, oldPageType is None, so the controller's default time is used.
                if (oldPageType != SearchPageType.None && pageType != oldPageType)
                {
                    // For example, leaving Status while its controller is at 10:15:00 for Smart
                    // gives the new smart controller a SearchTime of 10:15:00.
                    dicMediaControllers[pageType].SearchTime = dicMediaControllers[oldPageType].SearchTime;
                }

                // The shared controller bar is pointed at the new page's controller before the
                // page is built, so the page and the bar drive the same controller.
                this.pageMediaController1.Initialize((dicMediaControllers[pageType] as PmodMediaController));

                switch (pageType)
                {
                    case SearchPageType.Status:
                        PageStatusSearch pageStatusSearch1 = new PageStatusSearch();
                        pageStatusSearch1.Initialize(this.PresentationModel, dicMediaControllers[pageType]);
                        // A new status page starts at the current time with no camera, whatever
                        // the old page showed.
                        pageStatusSearch1.LoadData(this.PresentationModel.SearchType, DateTime.Now, null);
                        // These two events keep the ribbon buttons, tree focus, assigned-device
                        // icons and selected-camera list in step with the status page.
                        pageStatusSearch1.AssignedDevicesChanged += this.pageStatusSearch_AssignedDevicesChanged;
                        pageStatusSearch1.SelectedCameraChanged += this.pageStatusSearch_SelectedCameraChanged;
                        this.EnableTreeView(true, true);
                        page = pageStatusSearch1;
                        break;
                    case SearchPageType.Preview:
                        // Preview and smart pages reuse the stream session of the status search
                        // page. Because of that, the status page must already exist before either
                        // of them is created. OnLoad ensures this by starting with status search.
                        ISearchModule playingModule = this.PresentationModel.GetSearchModule(SearchPageType.Status);

                        PagePreviewSearch pagePreviewSearch = new PagePreviewSearch();
                        pagePreviewSearch.Initialize(this.PresentationModel, dicMediaControllers[pageType], playingModule.DisplayControl.StreamSessionID);
						// oldPage is not null-checked here. Preview and smart pages are only
						// reached after a page is already active.
						pagePreviewSearch.LoadData(oldPage.SelectedCamera, oldPage.SearchTime);
                        // The preview page reports dock changes here, and page_ChangedDockControl
                        // may hide all tool panels in response.
                        pagePreviewSearch.ChangedDockControl += this.page_ChangedDockControl;
                        pagePreviewSearch.ChangedSelectedCamera += this.page_ChangedSelectedCamera;

                        this.EnableTreeView(true, false);
                        page = pagePreviewSearch;
                        break;
                    case SearchPageType.Smart:

						ISearchModule playingModule2 = this.PresentationModel.GetSearchModule(SearchPageType.Status);

                        PageSmartSearch pageSmartSearch = new PageSmartSearch();
                        pageSmartSearch.Initialize(this.PresentationModel, dicMediaControllers[pageType], playingModule2.DisplayControl.StreamSessionID);
						pageSmartSearch.LoadData(oldPage.SelectedCamera, oldPage.SearchTime);
                        pageSmartSearch.ChangedDockControl += this.page_ChangedDockControl;
                        // Dock changes from the smart page hide tool panels while a motion search
                        // is running. ChangedSmartStatus is subscribed as well.
                        pageSmartSearch.ChangedSmartStatus += this.page_ChangedSmartStatus;

                        this.EnableTreeView(false, false);
                        page = pageSmartSearch;
                        break;
                }

                // Registering the page lets later HaveSearchModule and GetSearchModule calls find
                // it, both in this method and in command handlers.
                this.PresentationModel.AddSearchModule(pageType, page);
            }

			// 페이지가 바뀜으로 인해서 Docking Panel이 보이고 있을 수도 있으니 테이블을 숨김
			if (oldPageType != pageType)
			{
				// When the same type is loaded again, open tool panels are left as they are.
				this.HideAllDockToolbars();
			}

            // The page is cast to Control for hosting, so each ISearchModule used here must be a
            // Control.
            this.panSearchPage.Controls.Add(page as Control);
            page.Dock = DockStyle.Fill;
            page.BringToFront();
            page.Focus();
            // Set only after hosting. The old active page was read at the start of the method,
            // before this assignment changes it.
            this.PresentationModel.ActiveSearchPage = page;

            // KeyMap을 MediaController와 연동합니다.
            this.tileKeyController1.DisplayControl = page.DisplayControl;

            // 이전 페이지가 있었다면 이전 페이지 해제
            if (oldPage != null)
            {
                // The old controller is stopped by setting PlayMode to None. When the Status page
                // is reloaded onto itself, this is the same controller the bar now uses, so its
                // playback stops too.
                IMediaController mediaController = dicMediaControllers[oldPageType];
                if (mediaController != null)
                {
                    mediaController.PlayMode = PlayModeEnum.None;
                }

                // Status pages and controllers stay alive for reuse. Preview and Smart pages are
                // destroyed when left, so entering them again builds fresh ones.
                if (oldPageType == SearchPageType.Smart || oldPageType == SearchPageType.Preview)
                {
                    dicMediaControllers.Remove(oldPageType);
                    mediaController.Dispose();
                    this.PresentationModel.RemoveSearchModule(oldPageType);
                    oldPage.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true if the device, or any of its cameras, is not yet assigned to a status
        /// search tile. If there is no status page, everything counts as assignable. Other node
        /// types return false. The assigned-device column draws its icon only when this returns
        /// false.
        /// </summary>
        private bool CanAssignCamera(Device device)
        {
            if (!this.PresentationModel.HaveSearchModule(SearchPageType.Status))
                return true;

            // Looked up by type from the model, which is not necessarily the active page.
            PageStatusSearch statusSearch = this.PresentationModel.GetSearchModule<PageStatusSearch>(SearchPageType.Status);

            switch (device.GetNodeType())
            {
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.IPCamera:
                    if (!statusSearch.GetAssignedDevices().Contains(device))
                        return true;
                    break;
                case TeldaliaNodeType.DVR:
                case TeldaliaNodeType.VideoServer:
                    foreach (Camera camera in device.ChildCameras)
                    {
                        // For example, a DVR with three cameras of which two are on tiles returns
                        // true because the third is not, so no assigned icon is drawn for it.
                        if (!statusSearch.GetAssignedDevices().Contains(camera.Device))
                            return true;
                    }
                    break;
            }

            // Reached when a camera, or every camera of a DVR or video server, is already
            // assigned, and for any other node type.
            return false;
        }

        /// <summary>
        /// 자식 DockPanel 목록을 가져온다.
        /// </summary>
        private List<DockPanel> GetDockPanels()
        {
            // Copies the dock manager's panels into a separate list, so callers iterate over a
            // snapshot. An entry that is not a DockPanel becomes null through the as cast.
            List<DockPanel> panels = new List<DockPanel>();
            foreach (object panel in this.dockManagerSearch.Panels)
            {
                panels.Add(panel as DockPanel);
            }
            return panels;
        }

        private void HideAllDockToolbars()
        {
            // Every panel is hidden without animation, except the failover history panel while
            // failover search mode is on.
            foreach (DockPanel panel in this.GetDockPanels())
            {
                if (this.dicDockPanels.ContainsKey(ClientDockPanelType.FailoverSearch))
                {
                    // Panels are matched by window handle. The failover history panel stays open
                    // while failover search mode is on.
                    if (this.dicDockPanels[ClientDockPanelType.FailoverSearch].Handle == panel.Handle && 
                        ((ClientModulePresentationBase)this.PresentationModel).VideoManager.IsFailoverSearchMode)
                    {
                        continue;
                    }

                }
                panel.HideImmediately();
            }
        }

        /// <summary>
        /// Preview search keeps the camera tree but disables the selected-camera list. Smart search
        /// hides the tree and its splitter entirely.
        /// </summary>
        private void EnableTreeView(bool enableTreeview, bool enableSelectedTreeView)
        {
            // The tree is refreshed after the change so that assigned-device icons, which are
            // suppressed in preview and smart search, repaint for the new mode.
            this.systemViewer1.EnableTreeList = enableTreeview;
            this.pageSelectedCameraList1.Enabled = enableSelectedTreeView;

            this.systemViewer1.ViewRefresh();

            this.navBarControl1.Visible = enableTreeview;
            this.splitterControl1.Visible = enableTreeview;
        }

        /// <summary>
        /// Ribbon search buttons start disabled and are enabled once a camera is selected. Setting
        /// StatusSearch creates the first page through SearchTypeChanged.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Runs once the control first loads, after the constructor has already set up the
            // model and the tree.
            base.OnLoad(e);

            // ribbon image setting
            this.PresentationModel.RibbonSearchMotion.Enabled = false;
            this.PresentationModel.RibbonSearchPreview.Enabled = false;
            this.PresentationModel.RibbonSearchSmart.Enabled = false;

            // The smart search button is shown only when the system setting enables smart search,
            // and it stays disabled until a camera is selected.
            this.PresentationModel.RibbonSearchSmart.Visible =
                ((ClientModulePresentationBase)this.PresentationModel).DataModel.SystemSettings.Search_UseSmartSearch;

            // The async command that follows asks for the status search result list after the
            // status page exists.
            this.PresentationModel.SearchType = SearchTypeEnum.Status;
            ((ClientModulePresentationBase)this.PresentationModel).CommandsModel.ExecuteAsyncCommand(this, CommandEnum.UpdateStatusSearchResultList, this);
        }

        /// <summary>
        /// Classifies a camera's recording setup for the tree icon and tooltip. With no camera or
        /// no storage server, the result is NoRecSchedules. If the active schedule records, the
        /// result is Active, or NotActiveNoStorage when the server has no recording storages.
        /// Otherwise the result is NotActive if any schedule records, and NoRecSchedules if none
        /// do.
        /// </summary>
        private CameraRecSchedState GetRecordingScheduleState(Camera camera)
        {
            if (camera == null)
                return CameraRecSchedState.NoRecSchedules;

            if (camera.Device.StorageServer == null)
                return CameraRecSchedState.NoRecSchedules;

            // For example, if the active schedule records but the server has no recording
            // storages, the result is NotActiveNoStorage. The tree then draws image 6 and the
            // tooltip adds a line about the missing storages.
            RecordingSchedule activeRecSched = camera.ActiveRecordingSchedule;
            if (activeRecSched != null && !activeRecSched.IsNoRecording)
            {
                if (!camera.Device.StorageServer.HasRecordingStorages)
                    return CameraRecSchedState.NotActiveNoStorage;
                else
                    return CameraRecSchedState.Active;
            }

            //모든 스케쥴을 조사한다.
            //조사 도중 하나라도 Recording 스케쥴을 찾으면 NotActive 리턴
            //모두 No Recording 스케쥴인 경우는 NoRecSchedules 리턴
            foreach (RecordingSchedule recSchedule in camera.RecordingSchedules)
            {
                if (!recSchedule.IsNoRecording)
                    return CameraRecSchedState.NotActive;
            }

            return CameraRecSchedState.NoRecSchedules;
        }

        /// <summary>
        /// Sets the failover target to the storage server whose name matches the node's parent
        /// group. A missing parent or tag is ignored.
        /// </summary>
        private void SetTargetStorageServer(TreeListNode node)
        {
            //get parent node
            try
            {
                // A missing parent or a tag of another type throws a NullReferenceException, which
                // the empty catch below swallows.
                TreeNodeExtendedData extendedData = node.ParentNode.Tag as TreeNodeExtendedData;
                GroupNode parentGroupNodeData = extendedData.CustomData as GroupNode;
                foreach (StorageServer ss in ((ClientModulePresentationBase)PresentationModel).DataModel.GetEntityList<StorageServer>())
                {
                    // Names are compared exactly, and the first matching server wins.
                    if (ss.Name == parentGroupNodeData.Name)
                    {
                        ((ClientModulePresentationBase)PresentationModel).VideoManager.TargetFailoverStorageServerID = ss.StorageServerID;
                        break;
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Returns the devices of cameras assigned to the active page type's tiles, and sets
        /// searchTime to that page's search time. Returns null if the page is missing or an
        /// exception occurs, and an empty list if no camera is assigned. In those cases searchTime
        /// keeps the caller's value.
        /// </summary>
        private List<Device> GetAssignedDevice(ref DateTime searchTime)
        {
            try
            {
                // The page is chosen from SearchType and not from ActiveSearchPageType.
                SearchPageType pageType = this.GetSearchPageTypeBy(this.PresentationModel.SearchType);

                ISearchModule searchModule = this.PresentationModel.GetSearchModule(pageType);
                if (searchModule == null)
                    return null;

                List<Device> devices = new List<Device>();

                // A page without a display control gives an empty list, but searchTime is still
                // updated from the page.
                if (searchModule.DisplayControl != null)
                {
                    foreach (TileBinding tileBinding in searchModule.DisplayControl.TileBindings)
                    {
                        if (tileBinding.AssignedCamera != null)
                        {
                            // A device is added once per tile showing one of its cameras, so it
                            // can appear more than once. Callers key their records by DeviceID,
                            // which collapses these repeats.
                            devices.Add(tileBinding.AssignedCamera.Device);
                        }
                    }
                }
                searchTime = searchModule.SearchTime;
                return devices;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The splitter is shown only while at least one visible layout group is expanded.
        /// </summary>
        private void ShowHideSplitter()
        {
            bool isExpand = false;
            // Only direct children of Root are inspected. In the designer layout the only group
            // there is layoutSelectedCameras, so the splitter follows its expanded state.
            foreach (BaseLayoutItem item in layoutControl1.Root.Items)
            {
                if (item is LayoutControlGroup)
                {
                    if (item.Visible && ((LayoutControlGroup)item).Expanded)
                    {
                        isExpand = true;
                        break;
                    }
                }
            }
            splitterItem1.Visibility = (isExpand) ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        #endregion


        #region Processing Method

        /// <summary>
        /// ShortCut 처리
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When the tree's find filter box has focus, keys go to the default handling, so
            // typing H, C, X or Z there is not taken as a shortcut.
            IntPtr focusObjectPtr = GetFocus();
            if (focusObjectPtr != IntPtr.Zero)
            {
                // Control.FromHandle returns null for windows not created by WinForms, and such a
                // window is treated as any other focus.
                Control focusCtrl = Control.FromHandle(focusObjectPtr);

                if (focusCtrl != null && focusCtrl.Parent != null)
                {
                    // The check matches on the parent control's name, so only the editor inside
                    // the control named txtFindFilter bypasses shortcuts.
                    if (focusCtrl.Parent.Name == "txtFindFilter")
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                }
            }

            // 256 is WM_KEYDOWN, so shortcuts fire once per key press and not on key up.
            if (msg.Msg == 256)
            {
                // With no page, no display, or no assigned camera, only the controller-panel keys
                // work. Playback keys need at least one assigned camera.
                if (this.PresentationModel.ActiveSearchPage == null ||
                (this.PresentationModel.ActiveSearchPage != null &&
                (this.PresentationModel.ActiveSearchPage.DisplayControl == null ||
                (this.PresentationModel.ActiveSearchPage.DisplayControl != null && this.PresentationModel.ActiveSearchPage.DisplayControl.GetAllAssignedCameras().Count <= 0))))
                {
                    // Escape forces the media controller bar visible and H toggles it. Other keys
                    // fall through to base handling.
                    switch (keyData)
                    {
                        case Keys.Escape:
                            this.pageMediaController1.Visible = true;
                            return true;
                        case Keys.H:
                            if (this.pageMediaController1.Visible)
                                this.pageMediaController1.Hide();
                            else
                                this.pageMediaController1.Show();
                            return true;
                    }
                }
                else
                {
                    // Playback keys act on the shared media controller bar, which is bound to the
                    // active page's controller.
                    switch (keyData)
                    {
                        case Keys.Space:
                            // If PlayAndStop reports false, the key falls through to base handling
                            // so Space still reaches the control.
                            if (!this.pageMediaController1.PlayAndStop()) { break; }
                            return true;
                        case Keys.C:
                            // C speeds playback up, X slows it down and Z returns it to normal
                            // speed. Each key is handled without passing on.
                            this.pageMediaController1.PlaySpeedFast();
                            return true;
                        // The condition reduces to a non-null model whose SearchType is Status.
                        // For example, in Preview it is false and the key goes to base handling.
                        case Keys.OemPeriod:    // '>'
                            // Key-frame seeking works only on the visible status page in status or
                            // normal search. In other cases the key goes to base handling.
                            if (!(this.PresentationModel == null ||
                                  this.PresentationModel.SearchType != SearchTypeEnum.Status && this.PresentationModel.SearchType != SearchTypeEnum.Status))
                            {
                                Teldalia.Client.Search.Pages.PageStatusSearch statusSearch = this.PresentationModel.GetSearchModule<Teldalia.Client.Search.Pages.PageStatusSearch>(SearchPageType.Status);
                                // The status page must also be visible and report itself as a
                                // Status page, so a hidden status page kept for reuse does not
                                // seek.
                                if (statusSearch != null && statusSearch.Visible && statusSearch.SearchPageType == SearchPageType.Status)
                                {
                                    statusSearch.CommandSeekNextKeyFrame();
                                    return true;
                                }
                            }
                            break;
                        case Keys.Oemcomma:     // '<'
                            if (!(this.PresentationModel == null ||
                                  this.PresentationModel.SearchType != SearchTypeEnum.Status && this.PresentationModel.SearchType != SearchTypeEnum.Status))
                            {
                                Teldalia.Client.Search.Pages.PageStatusSearch statusSearch = this.PresentationModel.GetSearchModule<Teldalia.Client.Search.Pages.PageStatusSearch>(SearchPageType.Status);
                                if (statusSearch != null && statusSearch.Visible && statusSearch.SearchPageType == SearchPageType.Status)
                                {
                                    statusSearch.CommandSeekBackKeyFrame();
                                    return true;
                                }
                            }
                            break;
                        // The switch matches keyData exactly, so Ctrl with '>' or '<' reaches
                        // these frame-step cases and not the key-frame cases above.
                        case Keys.Control | Keys.OemPeriod:
                            this.pageMediaController1.PlayNextFrame();
                            return true;
                        case Keys.Control | Keys.Oemcomma:
                            this.pageMediaController1.PlayBackFrame();
                            return true;
                        case Keys.X:
                            this.pageMediaController1.PlaySpeedSlow();
                            return true;
                        case Keys.Z:
                            this.pageMediaController1.PlaySpeedNormal();
                            return true;
                    }
                }
            }
            // Key-up messages, unmatched keys and the cases above that break out all reach the
            // default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Hides floating panels only. ShowUndockedToolbars shows the same set again, and the full
        /// screen command calls the two as a pair.
        /// </summary>
        public void HideUndockedToolbars()
        {
            foreach (DockPanel panel in this.GetDockPanels())
            {
                if (panel.Dock == DockingStyle.Float)
                    panel.HideImmediately();
            }
        }

        /// <summary>
        /// Shows every floating panel, including one that was already hidden before full screen
        /// started.
        /// </summary>
        public void ShowUndockedToolbars()
        {
            foreach (DockPanel panel in this.GetDockPanels())
            {
                if (panel.Dock == DockingStyle.Float)
                    panel.Show();
            }
        }

        #endregion


        #region Event Handling Method
        /// <summary>
        /// 발행자가 생성한 페이지 타입이 바뀌었을 때 처리
        /// </summary>
        private void PresentationModel_SearchTypeChanged(object sender, EventArgs e)
        {
            // The model may raise this from a worker thread. Invoke waits, so the page has
            // switched before the raiser continues.
            if (this.InvokeRequired)
            {
                // Re-raises the same handler on the UI thread with the original sender and
                // arguments.
                this.Invoke(new EventHandler(this.PresentationModel_SearchTypeChanged), new object[] { sender, e });
                return;
            }

            this.LoadSearchPage();
        }

        /// <summary>
        /// 발행자가 생성한 콘텐츠 페이지(뭐 페이지라고 부르기는 거시기하지만)가 바뀌었을 때 처리
        /// </summary>
        private void PresentationModel_ViewListChanged(object sender, ViewListChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke is used here, so tree refreshes are queued without blocking the
                // raiser. Updates for the view mode not shown are dropped.
                this.BeginInvoke(new ViewListChangedEventHandler(this.PresentationModel_ViewListChanged), new object[] { sender, e });
                return;
            }

            // Updates for the view mode not currently shown are dropped. The tree is brought up to
            // date from the data source on later refreshes.
            switch (e.ViewType)
            {
                case TeldaliaViewType.SystemView:
                    if (this.systemViewer1.ViewMode != SystemViewerMode.SystemView)
                        break;

                    // Status-only changes repaint just the changed nodes. Any other change reloads
                    // the whole data source.
                    if (e.IsChangedStatusData)
                    {
                        foreach (object item in e.ChangedItems)
                        {
                            // Each changed data object is passed as it is. The viewer finds and
                            // repaints its node without reloading the data source.
                            systemViewer1.InvalidateNode(item);
                        }
                    }
                    else
                    {
                        systemViewer1.RefreshDataSource();
                    }
                    break;
                case TeldaliaViewType.SystemSiteView:
                    if (this.systemViewer1.ViewMode != SystemViewerMode.SystemSiteView)
                        break;

                    if (e.IsChangedStatusData)
                    {
                        foreach (object item in e.ChangedItems)
                        {
                            systemViewer1.InvalidateNode(item);
                        }
                    }
                    else
                    {
                        systemViewer1.RefreshDataSource();
                    }
                    break;

            }
        }

        private void PresentationModel_CommandExecuted(object sender, CommandEventArgs e)
        {
            switch (e.Command)
            {
                case CommandEnum.FullScreen:
                    // Floating panels are hidden while the search panel is in full screen.
                    // ShowForm is followed directly by restoring them, which assumes it returns
                    // when full screen ends.
                    this.HideUndockedToolbars();
                    // The search panel is shown full screen in a separate form owned by this
                    // module's form.
                    FullScreen.ShowForm(this.FindForm(), this.panSearchModule);
                    this.ShowUndockedToolbars();
                    break;
                // A search tile's Hotspot menu item asks for the hotspot panel as ShowSearchHostpotPanel.
                case CommandEnum.ShowSearchHostpotPanel:
                case CommandEnum.ShowDockPanel:
                    {
                        // Hard cast, so for both commands the value must be a
                        // ShowDockPanelEventArgs. The failover history type is not handled here
                        // and is opened by FailoverSearchMode.
                        ShowDockPanelEventArgs args = (ShowDockPanelEventArgs)e.Value;
                        switch (args.ClientDockPanelType)
                        {
                            case Teldalia.Client.Shared.ClientDockPanelType.Hotspot:
                            case Teldalia.Client.Shared.ClientDockPanelType.Bookmarks:
                                // Hotspot and bookmarks are simply opened or closed. Their content
                                // is built inside ShowDockingTool.
                                if (args.IsShow)
                                    this.ShowDockingTool(args.ClientDockPanelType);
                                else
                                    this.HideDockingTool(args.ClientDockPanelType);
                                break;
                            case Teldalia.Client.Shared.ClientDockPanelType.SmartSearch:
                                if (args.IsShow)
                                {
                                    PageSmartResult smartResultPage = this.ShowDockingTool(args.ClientDockPanelType) as PageSmartResult;
                                    // ShowDockingTool returns the panel, not the page, when the
                                    // tool is already open. In that case the page is taken from
                                    // dicDockPages.
                                    if (smartResultPage == null && this.dicDockPages.ContainsKey(ClientDockPanelType.SmartSearch))
                                    {
                                        smartResultPage = this.dicDockPages[ClientDockPanelType.SmartSearch] as PageSmartResult;
                                    }

                                    //SmartResult 데이터
                                    if ((e.Value as ShowDockPanelEventArgs).DetailParam is Dictionary<DateTime, List<int>>)
                                    {
                                        // DetailParam chooses the update. A dictionary of times to
                                        // integer lists loads results, an int sets the threshold,
                                        // a DateTime selects a time, and any other value only
                                        // opens the panel.
                                        smartResultPage
                                            .LoadData(
                                                (e.Value as ShowDockPanelEventArgs).DetailParam as Dictionary<DateTime, List<int>>,
                                                ((ClientModulePresentationBase)this.PresentationModel).CommandsModel);
                                    }
                                    else if ((e.Value as ShowDockPanelEventArgs).DetailParam is int)
                                    {
                                        // Only the threshold is updated here, and any results
                                        // already loaded stay in the page.
                                        smartResultPage.SetThreshold = Convert.ToInt32((e.Value as ShowDockPanelEventArgs).DetailParam);
                                    }
                                    else if ((e.Value as ShowDockPanelEventArgs).DetailParam is DateTime)
                                    {
                                        // Selects the given time in a panel that is already open
                                        // or has just been created.
                                        smartResultPage.SetSelectedDateTime = (DateTime)(e.Value as ShowDockPanelEventArgs).DetailParam;
                                    }
                                }
                                else
                                    this.HideDockingTool(args.ClientDockPanelType);
                                break;
                        }
                    }
                    break;
                case CommandEnum.AddBookmark:
                    {
                        // The command reports false unless the bookmark dialog is confirmed with
                        // OK. AddNew is called before the dialog opens, so the bookmark page edits
                        // the new entry.
                        e.Result = false;

                        // The as cast gives null for any other value type, and bookmarkData is
                        // used below without a check.
                        BookmarkCommandArgs bookmarkData = e.Value as BookmarkCommandArgs;

                        Teldalia.Client.Shared.Forms.PopupForm popupForm = new Teldalia.Client.Shared.Forms.PopupForm();
                        PageBookmark pageBookmark = new Teldalia.Client.Shared.Pages.PageBookmark();
                        // The bookmark page shares PmodBookmark with the dock panel, so the entry
                        // AddNew creates below is the one it shows.
                        pageBookmark.LoadData(this.PresentationModel.PmodBookmark, true);
                        popupForm.Text = Teldalia.Client.Search.Properties.Resources.AddBookmark;
                        popupForm.LoadConfigPage(pageBookmark);
                        popupForm.StartPosition = FormStartPosition.CenterParent;

						// The display control overload is used when the bookmark relates to a
						// display. Otherwise the bookmark is tied to a single camera.
						if (bookmarkData.RelatedDisplayControl != null)
						{
							this.PresentationModel.PmodBookmark.AddNew(bookmarkData.StartTime, bookmarkData.EndTime, bookmarkData.RelatedDisplayControl);
						}
						else
						{
							this.PresentationModel.PmodBookmark.AddNew(bookmarkData.StartTime, bookmarkData.EndTime, bookmarkData.RelatedCamera);
						}                        

                        // ShowDialog blocks until the popup closes, so e.Result is final when the
                        // command returns.
                        if (popupForm.ShowDialog() == DialogResult.OK)
                            e.Result = true;

                        // The popup is disposed on every path after the dialog closes, whether or
                        // not OK was chosen.
                        popupForm.Dispose();
                    }
                    break;
                case CommandEnum.SearchInLive:
                    {
                        // Collects device IDs from a Device, a list of cameras (using their
                        // DeviceID), a list of devices or a plain int. Any other value gives an
                        // empty list and nothing happens.
                        List<int> deviceIDs = new List<int>();

                        if (e.Value is Device)
                        {
                            Device device = e.Value as Device;
                            deviceIDs.Add(device.ID);
                        }

                        else if (e.Value is IList<Camera>)
                        {
                            foreach (Camera camera in e.Value as IList<Camera>)
                            {
                                deviceIDs.Add(camera.DeviceID);
                            }
                        }
                        else if (e.Value is IList<Device>)
                        {
                            foreach (Device device in e.Value as IList<Device>)
                            {
                                deviceIDs.Add(device.ID);
                            }
                        }
                        else if (e.Value is int)
                            deviceIDs.Add((int)e.Value);

                        // If the camera being examined in smart or preview search is asked for
                        // live search, the module returns to status search once.
                        foreach (int deviceid in deviceIDs)
                        {
                            // For example, with smart search open on camera device 12, a value of
                            // 12 sets SearchType to Status. LoadSearchPage then disposes the smart
                            // page, and the break stops further checks.
                            if (this.PresentationModel.SearchType == SearchTypeEnum.Smart || this.PresentationModel.SearchType == SearchTypeEnum.Preview)
                            {
                                if (this.PresentationModel.ActiveSearchPage.SelectedCamera.DeviceID == deviceid)
                                {
                                    this.PresentationModel.SearchType = SearchTypeEnum.Status;
                                    break;
                                }
                            }
                        }
                    }
                    break;
                case CommandEnum.RequestUpdateFailoverSearchResult:
                    // Without a failover viewer, failover mode is off and there is nothing to
                    // refresh.
                    if (this.failoverViewer == null)
                        break;

                    this.failoverViewer.UpdateAllDeviceStates();
                    break;
                case CommandEnum.KeyboardCommandPerformed:
                    // panSearchModule is the key controller's target control, so focusing it sends
                    // later keys to the tile key map.
                    this.panSearchModule.Focus();
                    break;
                case CommandEnum.SearchSmart:
                    // Setting the type raises SearchTypeChanged, and LoadSearchPage then builds
                    // the smart page from the current page's camera and time.
                    this.PresentationModel.SearchType = SearchTypeEnum.Smart;
                    break;
                case CommandEnum.FailoverSearchMode:
                    {
                        // Hard cast: the value must be a bool. The active page is read before the
                        // mode flag changes.
                        bool onFailover = (bool)e.Value;
                        // Tile events are attached to and detached from this display control. It
                        // is the active page's display at the time of each command.
                        IDisplayControl displayControl = this.PresentationModel.ActiveSearchPage.DisplayControl;

                        ((ClientModulePresentationBase)this.PresentationModel).VideoManager.IsFailoverSearchMode = onFailover;

                        if (onFailover)
                        {
                            // The history panel opens before the search starts, and
                            // HideAllDockToolbars keeps it open while the mode flag set above is
                            // on.
                            this.ShowDockingTool(ClientDockPanelType.FailoverSearch);
                            this.failoverDeviceDatas.Clear();
                            // Starts a new server-side search and keeps its ID.
                            // Connection_LogSearchResult accepts only results carrying this ID.
                            // The buffer is cleared first, so rows from a previous failover search
                            // are not regrouped.
                            this.searchID = ((ClientModulePresentationBase)this.PresentationModel).Connection.EventService.StartFailoverDeviceSearch(100000);
                            // A page without a display control still enters failover mode, but
                            // tile events are not watched.
                            if (displayControl != null)
                            {
                                // While in failover mode, the module listens to tile events on the
                                // active display. The same handlers are removed when failover mode
                                // is turned off. If the page changes in between, the removal
                                // targets a different display control.
                                displayControl.SelectedTileChanged += new TileChangeHandler(this.activeDisplayControl_SelectedTileChanged);
                                displayControl.TileItemDropped += new TileDragEventHandler(this.activeDisplayControl_TileItemDropped);
                                displayControl.TileAssignmentChanged += new TileChangeHandler(this.activeDisplayControl_TileAssignmentChanged);
                                // Video is stopped whenever failover mode is entered or left,
                                // because playback sources differ between the two modes.
                                displayControl.StopAllVideo();
                            }
                        }
                        else
                        {
                            // HideDockingTool does nothing if the panel was already closed.
                            this.HideDockingTool(ClientDockPanelType.FailoverSearch);
                            if (displayControl != null)
                            {
                                displayControl.SelectedTileChanged -= new TileChangeHandler(this.activeDisplayControl_SelectedTileChanged);
                                displayControl.TileItemDropped -= new TileDragEventHandler(this.activeDisplayControl_TileItemDropped);
                                displayControl.TileAssignmentChanged -= new TileChangeHandler(this.activeDisplayControl_TileAssignmentChanged);
                                displayControl.StopAllVideo();
                            }
                        }

                        // The failover viewer is created once and covers the camera tree in
                        // panelView through BringToFront. Leaving failover mode removes and
                        // disposes it and nulls the field. Other handlers null-check the field for
                        // this reason.
                        if (onFailover)
                        {
                            if (this.failoverViewer == null)
                            {
                                // The viewer is placed in panelView, the same panel that holds the
                                // camera tree.
                                this.failoverViewer = new FailoverViewer();
                                this.panelView.Controls.Add(failoverViewer);
                                failoverViewer.Dock = DockStyle.Fill;
                                failoverViewer.Initialize(this.PresentationModel);
                                failoverViewer.BringToFront();
                            }
                        }
                        else
                        {
                            if (failoverViewer != null)
                            {
                                this.panelView.Controls.Remove(failoverViewer);
                                failoverViewer.Dispose();
                                failoverViewer = null;
                            }
                        }
                    }
                    break;
                case CommandEnum.ShowSearchDevices:
                    {
                        // Handled only on the status page. The value holds two entries:
                        // comma-separated device IDs and an optional time in yyyyMMddHHmmss.
                        if (this.PresentationModel.ActiveSearchPageType != SearchPageType.Status || e.Value == null)
                            break;

                        // Hard expectations: the value is a list whose first entry holds
                        // comma-separated device IDs and whose second entry holds an optional
                        // time. A shorter list throws.
                        List<string> searchParams = e.Value as List<string>;
                        string deviceIDText = searchParams[0];
                        string searchTimeText = searchParams[1];
                        // Split keeps empty parts. For example, "5,7" gives two IDs and a 2x2
                        // layout, while an empty string gives one empty ID whose conversion below
                        // throws and is logged.
                        List<string> deviceIDTexts = new List<string>(deviceIDText.Split(new char[] { ',' }));

                        // 장비 수에 맞는 화면 분할을 선택한다.
                        string layoutDescription = string.Empty;
                        // The split is chosen by device count: up to 4 gives Layout2x2, 5–6 Layout3x3_1Large, 7
                        // Layout4x4_3Large, 8 Layout4x4_1Large3x3, and more than 8 Layout3x3. Devices beyond 9 have no tile.
                        if (deviceIDTexts.Count <= 4)
                            layoutDescription = Teldalia.Common.Entities.Layout.GetLayoutDescription(LayoutEnum.Layout2x2);
                        else if (deviceIDTexts.Count <= 6)
                            layoutDescription = Teldalia.Common.Entities.Layout.GetLayoutDescription(LayoutEnum.Layout3x3_1Large);
                        else if (deviceIDTexts.Count == 7)
                            layoutDescription = Teldalia.Common.Entities.Layout.GetLayoutDescription(LayoutEnum.Layout4x4_3Large);
                        else if (deviceIDTexts.Count == 8)
                            layoutDescription = Teldalia.Common.Entities.Layout.GetLayoutDescription(LayoutEnum.Layout4x4_1Large3x3);
                        else
                            layoutDescription = Teldalia.Common.Entities.Layout.GetLayoutDescription(LayoutEnum.Layout3x3);

                        // The layout is looked up by the description chosen above, and the layout
                        // change command runs before any device is assigned.
                        Teldalia.Common.Entities.Layout layout = ((ClientModulePresentationBase)this.PresentationModel).DataModel.Layouts.Find(EntityField.Layout_Description, layoutDescription);
                        ((ClientModulePresentationBase)this.PresentationModel).CommandsModel.ExecuteCommand(this, CommandEnum.ChangeDisplayLayout, layout);

                        // Devices are assigned in the order given. Assignment goes through the
                        // command, so the active display picks the tile.
                        foreach (string deviceIDString in deviceIDTexts)
                        {
                            // A bad ID is logged and skipped, so the remaining devices are still
                            // assigned.
                            try
                            {
                                // Trim lets IDs contain spaces, as in "5, 7". An unknown ID gives
                                // null and is skipped without logging.
                                Device device = ((ClientModulePresentationBase)this.PresentationModel).DataModel.Devices.FindByID(Convert.ToInt32(deviceIDString.Trim()));
                                if (device != null)
                                {
                                    // Child cameras are filled in before assigning a device that
                                    // has none loaded, so tile assignment can find them.
                                    if (device.Cameras.Count <= 0)
                                        device.Cameras.AddRange(device.GetChildCameras().ToArray());

                                    ((ClientModulePresentationBase)this.PresentationModel).CommandsModel.ExecuteCommand(this, CommandEnum.AssignDeviceToTile, device);
                                }
                            }
                            catch (Exception ex)
                            {
                                LogWriter.WriteLogEntry(ex, LogType.Error);
                            }
                        }

                        // Without a time, the devices stay assigned and the page keeps its current
                        // search time.
                        if (string.IsNullOrEmpty(searchTimeText))
                            break;

                        // The status page is looked up again by type, and a missing page ends the
                        // command here.
                        PageStatusSearch pageStatusSearch = this.PresentationModel.GetSearchModule<PageStatusSearch>(SearchPageType.Status);
                        if (pageStatusSearch == null)
                            break;

                        // ParseExact with a fixed pattern. A text not matching it throws out of
                        // the handler.
                        CultureInfo cultureInfo = new CultureInfo("ko-KR");
                        // The text must be exactly 14 digits for year, month, day, hour, minute
                        // and second.
                        pageStatusSearch.ChangeSearchTime(DateTime.ParseExact(searchTimeText, "yyyyMMddHHmmss", cultureInfo));
                    }
                    break;
                // Widens each open record's time span to include the current search time. Only
                // devices with a record opened by RecordFailoverDeviceSearch are updated.
                case CommandEnum.RecordingFailoverDeviceSearchResult:
                    {
                        // Placeholder only. GetAssignedDevice replaces it with the page's search
                        // time on success.
                        DateTime currentTime = System.DateTime.MinValue;
                        List<Device> devices = this.GetAssignedDevice(ref currentTime);
                        // Returns from the whole handler, which has the same effect as break
                        // because nothing follows the switch.
                        if (devices == null || devices.Count == 0)
                            return;

                        foreach (Device device in devices)
                        {
                            if (this._deviceSearchRecords.ContainsKey(device.DeviceID))
                            {
                                DeviceSearchRecord deviceSearchRecord = this._deviceSearchRecords[device.DeviceID];
                                // For example, a record spanning 10:00 to 10:00 becomes 10:00 to
                                // 10:20 when the search time reaches 10:20, and 09:50 to 10:20
                                // after a later seek back to 09:50.
                                if (deviceSearchRecord.StartRecordTime > currentTime)
                                    deviceSearchRecord.StartRecordTime = currentTime;
                                if (deviceSearchRecord.EndRecordTime < currentTime)
                                    deviceSearchRecord.EndRecordTime = currentTime;
                            }
                        }
                    }
                    break;
                // Opens one search record per device shown in the active page's tiles. Both its
                // start and end are set to the page's current search time. A device that already
                // has a record is not reset. Package-type systems do not record failover searches.
                case CommandEnum.RecordFailoverDeviceSearch:
                    // On package-type systems no record is opened, so the two related commands
                    // find nothing to widen or report.
                    if (((ClientModulePresentationBase)this.PresentationModel).DataModel.SystemSettings.General_IsPackageType) return;

                    try
                    {
                        DateTime currentTime = System.DateTime.MinValue;
                        List<Device> devices = this.GetAssignedDevice(ref currentTime);
                        if (devices == null || devices.Count == 0)
                            return;

                        foreach (Device device in devices)
                        {
                            // Existing records are left alone, so repeated calls, or a device
                            // shown on several tiles, keep the first start time.
                            if (this._deviceSearchRecords.ContainsKey(device.DeviceID) == false)
                            {
                                // Start and end both begin at the current search time. The record
                                // also carries the user ID and name, the device, its storage
                                // server ID (0 when it has none) and the local address.
                                DeviceSearchRecord deviceSearchRecord =
                                    new DeviceSearchRecord(
                                    currentTime,
                                    currentTime,
                                    ((ClientModulePresentationBase)this.PresentationModel).Connection.User.UserID,
                                    ((ClientModulePresentationBase)this.PresentationModel).Connection.User.UserName,
                                    device,
                                    device.StorageServer == null ? 0 : device.StorageServer.ServerID,
                                    Utilities.GetLocalAddress());

                                this._deviceSearchRecords.Add(device.DeviceID, deviceSearchRecord);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                    }
                    break;
                case CommandEnum.ShowStatusSearchList:
                    // Status list selection and normal list selection both set the Status search
                    // type.
                    this.PresentationModel.SearchType = SearchTypeEnum.Status;
                    break;
                case CommandEnum.ShowNormalSearchList:
                    this.PresentationModel.SearchType = SearchTypeEnum.Status;
                    break;
                case CommandEnum.ShowPreviewSearchList:
                    // Selects preview search, which LoadSearchPage builds from the current page's
                    // camera and time.
                    this.PresentationModel.SearchType = SearchTypeEnum.Preview;
                    break;
                // Closes the open records. Each record's end time is extended to the current
                // search time, then it is serialized to XML. The result is reported twice, as
                // SearchStorageServer and as SearchStorage. Each reported record is removed, so a
                // later search starts a fresh record.
                case CommandEnum.RecordingFailoverDeviceSearch:
                    {
                        // Errors from serializing or reporting are logged, and the remaining
                        // devices in the loop are skipped.
                        try
                        {
                            DateTime currentTime = System.DateTime.MinValue;
                            List<Device> devices = this.GetAssignedDevice(ref currentTime);
                            if (devices == null || devices.Count == 0)
                                break;

                            foreach (Device device in devices)
                            {
                                if (this._deviceSearchRecords.ContainsKey(device.DeviceID))
                                {
                                    DeviceSearchRecord deviceSearchRecord = this._deviceSearchRecords[device.DeviceID];
                                    // Only the end is extended here. The start keeps the earliest
                                    // time recorded by RecordingFailoverDeviceSearchResult.
                                    if (deviceSearchRecord.EndRecordTime < currentTime)
                                        deviceSearchRecord.EndRecordTime = currentTime;
                                    string serializedValue = string.Empty;
                                    // The same serialized XML is sent as the detail text of both
                                    // events reported below.
                                    Utilities.SerializeXml(deviceSearchRecord, out serializedValue);

                                    // Reported with the device as the event source and the current
                                    // local time as the event time.
                                    this.PresentationModel.EventReporter.ReportEvent(
                                        EventTypeEnum.DeviceSearchHistory_Playback,
                                        EventSourceType.Device,
                                        device.DeviceID,
                                        serializedValue,
                                        DateTime.Now);

                                    this.PresentationModel.EventReporter.ReportEvent(
                                        EventTypeEnum.DeviceSearchEnded,
                                        EventSourceType.Device,
                                        device.DeviceID,
                                        serializedValue,
                                        DateTime.Now);

                                    // Removing the record lets the next RecordFailoverDeviceSearch
                                    // open a fresh one for this device.
                                    this._deviceSearchRecords.Remove(device.DeviceID);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Switching SearchType runs LoadSearchPage first. The cast to PageStatusSearch depends on
        /// that switch having made the status page active.
        /// </summary>
        private void PresentationModel_SearchInLiveEvent(Device searchDevice, DateTime searchTime)
        {
            // Setting Status runs LoadSearchPage through SearchTypeChanged before the next
            // statement, so the status page is active when it is cast below.
            this.PresentationModel.SearchType = SearchTypeEnum.Status;
            ((ClientModulePresentationBase)this.PresentationModel).CommandsModel.ExecuteCommand(this, CommandEnum.RequestUpdateFailoverSearchResult, null);
            ((PageStatusSearch)this.PresentationModel.ActiveSearchPage).DisplayControl.
                StartVideoInNextTile(searchDevice.Camera, true);

            ((PageStatusSearch)this.PresentationModel.ActiveSearchPage).LoadData(this.PresentationModel.SearchType, searchTime, searchDevice.Camera);
        }

        /// <summary>
        /// Collects failover device search results for the search started in ShowFailoverSearch.
        /// Results for any other search ID are ignored, so results from an earlier search cannot
        /// mix into the current list. Rows build up in failoverDeviceDatas across calls. The tree
        /// is built only once IsFinished arrives.
        /// </summary>
        private void Connection_LogSearchResult(object sender, LogSearchEventArgs e)
        {
            // Results are accepted only when their ID matches searchID, which holds the ID of the
            // latest search started with failover mode.
            if (e.ID != this.searchID)
                return;

            try
            {
                // If DataSet is not a list of row dictionaries, the cast throws, the error is
                // logged and this batch adds no rows. The IsFinished handling below still runs.
                if ((List<Dictionary<string, object>>)e.DataSet != null)
                {
                    List<Dictionary<string, object>> datas = (List<Dictionary<string, object>>)e.DataSet;
                    foreach (Dictionary<string, object> data in datas)
                    {
                        this.failoverDeviceDatas.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex, LogType.Error);
            }

            // On the final batch, the rows are grouped by failover storage server name. One
            // GroupNode is made per server, holding the devices recorded on it. For example, rows
            // (SS 3, device 10) and (SS 3, device 11) give one group with two children.
            if (e.IsFinished)
            {
                //Failover 정보를 토대로 각 카메라들에 대한 정보를 그룹 구분하여 DataSet으로 구성해준다.
                try
                {
                    List<GroupNode> list = new List<GroupNode>();
                    foreach (Dictionary<string, object> data in this.failoverDeviceDatas)
                    {
                        // Each row must contain both keys. A missing key throws, and the catch
                        // below logs the error and drops the whole tree.
                        int storageServerID = Convert.ToInt32(data["FailoverSSID"]);
                        int deviceID = Convert.ToInt32(data["DeviceID"]);

                        List<Device> deviceList = new List<Device>();
                        //Retrieve Camera Info
                        StorageServer storageServer = ((ClientModulePresentationBase)this.PresentationModel).DataModel.FindEntityByID<StorageServer>(storageServerID);

                        //데이터 모델에서 DeviceID값과 같은 Device를 찾아낸다.
                        Device cameraDevice = ((ClientModulePresentationBase)this.PresentationModel).DataModel.FindEntityByID<Device>(deviceID);
                        // Rows whose server or device is no longer in the data model are skipped
                        // rather than failing the whole tree.
                        if (cameraDevice == null || storageServer == null)
                            continue;
                        // A device with no parent is replaced by its child devices, so the tree
                        // lists cameras under the server. A device with no children, or one that
                        // has a parent, is listed as itself.
                        if (cameraDevice.ParentDevice == null)
                        {
                            // Scans every device in the data model for children of this device,
                            // once per row.
                            foreach (Device existingDevice in ((ClientModulePresentationBase)this.PresentationModel).DataModel.GetEntityList<Device>())
                            {
                                if (existingDevice.ParentDeviceID == cameraDevice.DeviceID)
                                {
                                    deviceList.Add(existingDevice);
                                }
                            }
                        }
                        // Reached when the device has a parent or when no device names it as
                        // parent. Either way the device itself is listed.
                        if (deviceList.Count == 0)
                            deviceList.Add(cameraDevice);

                        bool isExisting = false;
                        foreach (GroupNode eachGroupNode in list)
                        {
                            // Groups are matched by server name, so two servers that share a name
                            // are merged into one group.
                            if (storageServer != null && eachGroupNode.Name == storageServer.Name)
                            {
                                foreach (Device eachDevice in deviceList)
                                {
                                    eachGroupNode.ChildNodes.Add(eachDevice);
                                }

                                isExisting = true;
                                break;
                            }
                        }
                        if (!isExisting)
                        {
                            // The first row for a server creates its group. Later rows for the
                            // same server add to it through the loop above.
                            GroupNode newGroupNode = new GroupNode(storageServer.Name, TeldaliaNodeType.StorageServer);
                            foreach (Device eachDevice in deviceList)
                            {
                                newGroupNode.ChildNodes.Add(eachDevice);
                            }
                            list.Add(newGroupNode);
                        }
                    }

                    //DataView를 만든다.
                    List<ITeldaliaTreeNode> view = new List<ITeldaliaTreeNode>();
                    foreach (GroupNode groupNode in list)
                    {
                        // Each group becomes one top-level node of the view, in the order servers
                        // were first seen in the results.
                        view.AddRange(new List<ITeldaliaTreeNode> { groupNode });
                    }

                    // This handler may run off the UI thread. Invoke marshals the load onto the UI
                    // thread. The viewer is checked again there because failover mode may have
                    // been switched off in the meantime.
                    this.Invoke(
                        (VoidDelegate)delegate
                        {
                            if (this.failoverViewer != null)
                                this.failoverViewer.LoadData(view);
                        });
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        #region Bottom Event Handle Method

        private void pageStatusSearch_SelectedCameraChanged(object sender, EventArgs e)
        {
            // Events raised while the control is being disposed are ignored.
            if (this.Disposing)
                return;

            // Selecting a camera enables the preview and smart search buttons. It also syncs the
            // tree focus and the selected-camera list.
            if (this.PresentationModel.ActiveSearchPageType != SearchPageType.Status)
                return;

            // The sender is expected to be the status page that raised the event.
            PageStatusSearch page = sender as PageStatusSearch;

            if (page.SelectedCamera != null)
            {
                this.PresentationModel.RibbonSearchPreview.Enabled = true;
                this.PresentationModel.RibbonSearchSmart.Enabled = true;

                // The tree focuses the camera's device node, and the list selects the same device.
                // The list can raise ChangedSelectedDevice in return, which selects the tile
                // again.
                this.systemViewer1.SetFocusNodeByValueNode(page.SelectedCamera.Device);
                this.pageSelectedCameraList1.SelectedDevice = page.SelectedCamera.Device;
            }
            else
            {
                // With no selected camera, preview and smart search cannot start, so both buttons
                // are disabled.
                this.PresentationModel.RibbonSearchPreview.Enabled = false;
                this.PresentationModel.RibbonSearchSmart.Enabled = false;
            }
        }

        private bool HasStorageServerDevice(List<Device> devices)
        {
            foreach (Device device in devices)
            {
                // A StorageServerID above zero marks a device that records to a server. An empty
                // list returns false.
                if (device.StorageServerID > 0)
                    return true;
            }
            return false;
        }

        private void pageStatusSearch_AssignedDevicesChanged(object sender, EventArgs e)
        {
            if (this.Disposing)
                return;

            PageStatusSearch page = sender as PageStatusSearch;

            // Motion search needs at least one assigned device that has a storage server. In
            // normal search, the button's state is left unchanged.
            if (this.PresentationModel.SearchType != SearchTypeEnum.Status)
                this.PresentationModel.RibbonSearchMotion.Enabled = this.HasStorageServerDevice(page.GetAssignedDevices());

            // Repaints the tree so assigned-device icons match the new assignments, then passes
            // the same list to the selected-camera list.
            this.systemViewer1.ViewRefresh();
            this.pageSelectedCameraList1.UpdateAssignedCameras(page.GetAssignedDevices());
        }

        #endregion


        #region Right SystemView Event Handle Method

        private void systemViewer1_TreeNodeDoubleClicked(ITeldaliaTreeNode treeNode)
        {
            switch (treeNode.GetNodeType())
            {
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.IPCamera:
                    // Only camera nodes that have a Camera are assigned. The command lets the
                    // active page choose the tile.
                    Device device = treeNode as Device;
                    if (device != null && device.Camera != null)
                    {
                        ((ClientModulePresentationBase)this.PresentationModel).CommandsModel.ExecuteCommand(this, CommandEnum.AssignDeviceToTile, device);
                    }
                    break;
            }

        }

        private void systemViewer1_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            if (Disposing)
                return;

            if (e.Column == null)
                return;

            // Columns that are not status image columns keep the default header drawing.
            SystemViewer.StatusImageColumn column = SystemViewer.GetStatusImageColumnByName(e.Column.FieldName);
            if (column == SystemViewer.StatusImageColumn.None)
                return;

            // The default header is painted first, then a centred icon is drawn over it. Index 2
            // is used for proximity, 3 for recording schedule and 1 for assigned device.
            e.Painter.DrawObject(e.ObjectArgs);
            Image image = null;
            switch (column)
            {
                case SystemViewer.StatusImageColumn.ProximityCamera:
                    image = this.imageCollection1.Images[2];
                    break;
                case SystemViewer.StatusImageColumn.RecordingSchedule:
                    image = this.imageCollection1.Images[3];
                    break;
                case SystemViewer.StatusImageColumn.AssignedDevice:
                    image = this.imageCollection1.Images[1];
                    break;
            }

            if (image != null)
            {
                // Same centring as the node cells. The default header is painted first, then the
                // icon, and Handled stops DevExpress from drawing over it.
                e.Graphics.DrawImage(image, e.Bounds.Left + (e.Bounds.Width - this.imageCollection1.ImageSize.Width) / 2, e.Bounds.Top + (e.Bounds.Height - this.imageCollection1.ImageSize.Height) / 2, this.imageCollection1.ImageSize.Width, this.imageCollection1.ImageSize.Height);
            }

            // Set even when no image was found, so DevExpress does not paint the header a second
            // time.
            e.Handled = true;
        }

        private void systemViewer1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            try
            {
                if (this.Disposing)
                    return;

                // Looks up the data object behind the node, which may be a Device or a Server.
                ITeldaliaTreeNode dataNode = systemViewer1.GetDataRecordByNode(e.Node);

                // Centres the icon in the cell. For example, a 40 px wide cell with 16 px images
                // gives x = Left + 12.
                int x = e.Bounds.Left + (e.Bounds.Width - this.imageCollection1.ImageSize.Width) / 2;
                int y = e.Bounds.Top + (e.Bounds.Height - this.imageCollection1.ImageSize.Height) / 2;

                switch (SystemViewer.GetStatusImageColumnByName(e.Column.FieldName))
                {
                    case SystemViewer.StatusImageColumn.ProximityCamera:
                        Device device = dataNode as Device;
                        // The proximity icon is drawn only for camera devices whose camera has
                        // proximity cameras.
                        if (device != null && device.IsCamera == true && device.Camera.HasProximityCameras)
                        {
                            e.Graphics.DrawImage(this.imageCollection1.Images[2], x, y,
                                this.imageCollection1.ImageSize.Width,
                                this.imageCollection1.ImageSize.Height);
                        }
                        break;
                    case SystemViewer.StatusImageColumn.AssignedDevice:
                        Device camDevice = dataNode as Device;
                        if (camDevice != null && camDevice.IsCamera == true)
                        {
                            // The icon is drawn when CanAssignCamera is false, which means the
                            // camera is already on a status tile. It is suppressed in preview and
                            // smart search.
                            if (!this.CanAssignCamera(dataNode as Device))
                            {
                                // Preview Search나 Smart Search의 경우 화면에 그리는 모든 카메라를 선택가능하도록 한다.
                                if (this.PresentationModel.SearchType != SearchTypeEnum.Preview && this.PresentationModel.SearchType != SearchTypeEnum.Smart)
                                    e.Graphics.DrawImage(this.imageCollection1.Images[1], x, y,
                                        this.imageCollection1.ImageSize.Width,
                                        this.imageCollection1.ImageSize.Height);
                            }
                        }
                        break;
                    case SystemViewer.StatusImageColumn.RecordingSchedule:
                        switch (dataNode.GetNodeType())
                        {
                            case TeldaliaNodeType.AnalogCamera:
                            case TeldaliaNodeType.IPCamera:
                                Device camera = dataNode as Device;
                                // The recording icon applies only to cameras attached to a storage
                                // server, the same condition the tooltip uses.
                                if (camera != null && camera.IsCamera == true && camera.StorageServerID > 0)
                                {
                                    Image recordingImage = null;
                                    // Active draws no icon. NoRecSchedules and NotActiveNoStorage
                                    // share image 6, and NotActive uses image 5. Indexes refer to
                                    // imageCollection1, filled from resourceProvider1 in order.
                                    switch (GetRecordingScheduleState(camera.Camera))
                                    {
                                        case CameraRecSchedState.NotActive:
                                            recordingImage = this.imageCollection1.Images[5];
                                            break;
                                        case CameraRecSchedState.NoRecSchedules:
                                        case CameraRecSchedState.NotActiveNoStorage:
                                            recordingImage = this.imageCollection1.Images[6];
                                            break;
                                    }

                                    if (recordingImage != null)
                                        e.Graphics.DrawImage(recordingImage, x, y, this.imageCollection1.ImageSize.Width, this.imageCollection1.ImageSize.Height);
                                }
                                break;
                            case TeldaliaNodeType.StorageServer:
                                Server server = dataNode as Server;
                                // A storage server with no recording storages shows image 6, the
                                // same image used for a camera with no recording schedule.
                                if (server != null && server.StorageServer != null && !server.StorageServer.HasRecordingStorages)
                                {
                                    e.Graphics.DrawImage(this.imageCollection1.Images[6], x, y, this.imageCollection1.ImageSize.Width, this.imageCollection1.ImageSize.Height);
                                }
                                break;
                        }
                        break;


                }
            }
            catch (Exception ex)
            {
                // Any exception while painting a cell is logged and not thrown, and the cell keeps
                // whatever was already drawn.
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void systemViewer1_ViewModeChanged(object viewer, SystemViewerMode newViewMode)
        {
            if (this.Disposing)
                return;
        }
        #endregion

        #region Dockable Event Handle Method

        /// <summary>
        /// The selected bookmark is passed on as the OpenBookmark command, which other modules can
        /// also handle.
        /// </summary>
        private void bookmarkDockPanel1_BookmarkSelected(object sender, BookmarkSelectedEventArgs e)
        {
			((ClientModulePresentationBase)this.PresentationModel).CommandsModel.ExecuteCommand(
				this, CommandEnum.OpenBookmark, e.SelectedBookmark);
        }

        private void page_ChangedDockControl(object sender, EventArgs e)
        {
            // The active page is cast to its concrete type according to ActiveSearchPageType.
            switch (this.PresentationModel.ActiveSearchPageType)
            {
                case SearchPageType.Preview:
                    // Tool panels are hidden while preview is past its first level, and while
                    // smart search is running motion search.
                    if ((this.PresentationModel.ActiveSearchPage as PagePreviewSearch).CurrentLevel != PreviewEnum.Hour)
                        this.HideAllDockToolbars();
                    break;
                case SearchPageType.Smart:
                    if ((this.PresentationModel.ActiveSearchPage as PageSmartSearch).PresentationModel.MotionSearchStatus)
                        this.HideAllDockToolbars();
                    break;
            }
        }

        private void page_ChangedSmartStatus(object sender, EventArgs e)
        {
        }

        private void page_ChangedSelectedCamera(object sender, EventArgs e)
        {
            if (this.PresentationModel.HaveSearchModule(SearchPageType.Status))
            {
            }

        }

        private void pageSelectedCameraList1_ChangedSelectedDevice(object sender, EventArgs e)
        {
            // The selection is forwarded only to the status page. Without it, or with no device
            // selected, nothing happens.
            if (!this.PresentationModel.HaveSearchModule(SearchPageType.Status))
                return;

            if (this.pageSelectedCameraList1.SelectedDevice == null)
                return;

            PageStatusSearch pageStatusSearch = this.PresentationModel.GetSearchModule<PageStatusSearch>(SearchPageType.Status);
            // Selects the status page tile that shows this device.
            pageStatusSearch.ChangedSelectTile(this.pageSelectedCameraList1.SelectedDevice);

        }

        private void pageSmartResult1_SelectedDateTime(object sender, EventArgs e)
        {
            // The sender is the smart result page that raised the event, and its SelecctedDateTime
            // property is read below.
            PageSmartResult pageResult = sender as PageSmartResult;

            // Outside smart search the picked time is ignored, because only the smart page accepts
            // it.
            if (this.PresentationModel.SearchType != SearchTypeEnum.Smart)
                return;

            (this.PresentationModel.ActiveSearchPage as PageSmartSearch).LoadData(pageResult.SelecctedDateTime);
        }

		private void dockManagerSearch_VisibilityChanged(object sender, VisibilityChangedEventArgs e)
		{
			// Any panel closed by the user is torn down, so reopening it builds a fresh page.
			this.HideDockingTools(false);
		}

        #endregion

        private void activeDisplayControl_SelectedTileChanged(IDisplayControl displayControl, TileBinding tileBinding)
        {
            // A tile change with no selected tile is ignored.
            if (displayControl.SelectedTile == null)
                return;

            // Only tiles showing a camera update the history panel, which then selects that
            // camera's device.
            if (displayControl.SelectedTile.HasAssignedCamera)
            {
                try
                {
                    // The indexer throws if the failover history panel is closed. That case is
                    // caught and only logged.
                    Control page = this.dicDockPages[ClientDockPanelType.FailoverSearch];
                    // The page is updated only when it is a PageFailoverHistory, which is what
                    // ShowDockingTool creates for this type.
                    if (page != null && page is PageFailoverHistory)
                    {
                        (page as PageFailoverHistory).SetSelectedDevice(displayControl.SelectedTile.AssignedCamera.Device);
                    }
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

		private void activeDisplayControl_TileItemDropped(object sender, TileBinding tileBinding, DragEventArgs e)
		{
			// Any drop on a tile refreshes the viewer's device state. Without a viewer, failover
			// mode is off and nothing happens.
			if (this.failoverViewer != null)
			{
				this.failoverViewer.UpdateDeviceState();
			}
		}

		/// <summary>
		/// The viewer is reset only when no tile has a camera left.
		/// </summary>
		private void activeDisplayControl_TileAssignmentChanged(IDisplayControl displayControl, TileBinding tileBinding)
		{
			// 모든 타일에 카메라가 숨겨져 있으면 Failover Search 창에 초기화 메세지를 전송한다.
			foreach (TileBinding binding in displayControl.TileBindings)
			{
				// As soon as one tile still has a camera, the method returns without touching the
				// viewer.
				if (binding.HasAssignedCamera)
				{
					return;
				}
			}

			if (this.failoverViewer != null)
			{
				this.failoverViewer.UpdateAllDeviceStates();
			}
		}

		private void page_SelectedFailoverServerEvent(object sender, EventArgs e)
		{
			// Only events raised by a FailoverHistory are handled. Any other sender is ignored.
			FailoverHistory failoverHistory = sender as FailoverHistory;
			if (failoverHistory == null)
			{
				return;
			}

			IDisplayControl displayControl = this.PresentationModel.ActiveSearchPage.DisplayControl;
			if (displayControl != null)
			{
				// Moves the active page to the time failover became active on the chosen server.
				// Pages without a display control are skipped.
				this.PresentationModel.ActiveSearchPage.SetFailoverSearchTime(failoverHistory.FailoverActiveTime);
			}
		}

		private void dockManagerSearch_StartDocking(object sender, DockPanelCancelEventArgs e)
		{
			// Users cannot drag tool panels to new dock positions.
			e.Cancel = true;
		}

        private void layoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            // Keeps the splitter in step when the user expands or collapses the selected-camera
            // group.
            ShowHideSplitter();
        }

        private void systemViewer1_QueryNodeSelectImage(object sender, QueryNodeImageEventArgs e)
        {
        }

        private void systemViewer1_TreeMouseMove(object sender, MouseEventArgs e)
        {
            // Mouse moves during disposal are ignored, so no hint is shown on a disposing tree.
            if (this.Disposing)
                return;

            TeldaliaTreeList tree = sender as TeldaliaTreeList;
            // The mouse position is converted to tree coordinates before the hit test, because the
            // event can come from either view mode's tree.
            TreeListHitInfo hi = tree.CalcHitInfo(tree.PointToClient(Control.MousePosition));
            // Empty space under the mouse gives no node, and the check below hides the hint.
            ITeldaliaTreeNode dataNode = tree.GetDataRecordByNode(hi.Node) as ITeldaliaTreeNode;

            // Starts true, and only the two branches that show a hint clear it.
            bool isHintHide = true;

            // Tooltips appear only over recording schedule icons. Any other spot hides them.
            if (hi.Column == null || dataNode == null)
            {
                this.toolTipControllerForIcon.HideHint();
                return;
            }

            switch (SystemViewer.GetStatusImageColumnByName(hi.Column.FieldName))
            {
                case SystemViewer.StatusImageColumn.RecordingSchedule:
                    switch (dataNode.GetNodeType())
                    {
                        case TeldaliaNodeType.AnalogCamera:
                        case TeldaliaNodeType.IPCamera:
                            Device device = dataNode as Device;
                            // Same condition as the cell drawing, so the tooltip is offered where
                            // a recording icon can appear.
                            if (device.Camera != null && device.StorageServerID > 0)
                            {
                                string text = "";
                                switch (GetRecordingScheduleState(device.Camera))
                                {
                                    case CameraRecSchedState.NoRecSchedules:
                                        text = Teldalia.Client.Search.Properties.Resources.TipRecSchedule_NoRecordingSet;
                                        break;
                                    case CameraRecSchedState.NotActive:
                                        // NotActive names the active schedule, which exists but
                                        // does not record. When there is no active schedule, the
                                        // None resource is used in its place.
                                        if (device.Camera.ActiveRecordingSchedule != null)
                                            text = String.Format(Teldalia.Client.Search.Properties.Resources.TipRecSchedule_RecordingNotActive, device.Camera.ActiveRecordingSchedule.ScheduleName);
                                        else
                                            text = String.Format(Teldalia.Client.Search.Properties.Resources.TipRecSchedule_RecordingNotActive, Teldalia.Client.Search.Properties.Resources.None);
                                        break;
                                    case CameraRecSchedState.NotActiveNoStorage:
                                        if (device.Camera.ActiveRecordingSchedule != null)
                                        {
                                            text = String.Format(Teldalia.Client.Search.Properties.Resources.TipRecSchedule_RecordingNotActive, device.Camera.ActiveRecordingSchedule.ScheduleName);
                                            // Adds the missing-storage message on a new line under
                                            // the schedule text.
                                            text += String.Format("\n{0}", Teldalia.Client.Search.Properties.Resources.TipHaveNotRecordingStroages);
                                        }
                                        else
                                        {
                                            text = String.Format(Teldalia.Client.Search.Properties.Resources.TipRecSchedule_RecordingNotActive, Teldalia.Client.Search.Properties.Resources.None);
                                            text += String.Format("\n{0}", Teldalia.Client.Search.Properties.Resources.TipHaveNotRecordingStroages);
                                        }
                                        break;
                                }
                                // The hint is placed at the screen mouse position and stays until
                                // the next move over a different spot hides it.
                                this.toolTipControllerForIcon.ShowHint(text, Control.MousePosition);
                                isHintHide = false;
                            }
                            break;
                        case TeldaliaNodeType.StorageServer:
                            Server server = dataNode as Server;
                            // Storage servers show a hint only when they have no recording
                            // storages. Other servers hide the hint.
                            if (server.StorageServer != null && !server.StorageServer.HasRecordingStorages)
                            {
                                this.toolTipControllerForIcon.ShowHint(Teldalia.Client.Search.Properties.Resources.TipHaveNotRecordingStroages, Control.MousePosition);
                                isHintHide = false;
                            }
                            break;
                    }
                    break;
            }

            // Any column other than the recording schedule column, or any branch that showed
            // nothing, hides the hint.
            if (isHintHide)
                this.toolTipControllerForIcon.HideHint();
        }

        private void systemViewer1_TreeMouseLeave(object sender, EventArgs e)
        {
            // Leaving the tree always hides the hint, whatever was shown.
            this.toolTipControllerForIcon.HideHint();
        }

        private void SearchModule_VisibleChanged(object sender, EventArgs e)
        {
            // The media controller panel is made visible each time the module's visibility
            // changes, including after it was hidden with H.
            pageMediaController1.Visible = true;
            // Logged each time the module's visibility changes.
            LogWriter.InfoWrite("SearchModule_VisibleChanged");
        }
        #endregion


        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Docking.DockManager dockManagerSearch;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupCameras;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.SystemViewer systemViewer1;
        private DevExpress.XtraEditors.XtraUserControl userControlDisplayArea;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panSearchPage;
        private Teldalia.Client.Search.Pages.PageMediaController pageMediaController1;
        private Teldalia.Client.Search.Pages.PageSelectedCameraList pageSelectedCameraList1;
        /// <summary>
        /// resourceProvider1 supplies its images in this order: Unassign, Assign1, Proximity,
        /// Recording, ActiveRecording, TreeList_Pause, TreeList_Warning. The drawing code refers to
        /// them by index.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Image list of the dock manager. resourceProvider2 supplies Bookmarks and then Hot_Spot,
        /// which match the ImageIndex values 0 and 1 used for the bookmark and hotspot panels.
        /// </summary>
        private System.Windows.Forms.ImageList toolbarImageList;
        private Teldalia.Client.Shared.Controls.CustomBarAndDockingController customBarAndDockingController1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider2;
        /// <summary>
        /// Its target control is panSearchModule, which receives focus on KeyboardCommandPerformed.
        /// Its display control follows the active page.
        /// </summary>
        private Teldalia.Client.Shared.Controls.KeyMaps.TileKeyController tileKeyController1;
        private Teldalia.Client.Shared.Controls.TeldaliaPanel panSearchModule;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutSelectedCameras;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider3;
        /// <summary>
        /// Shows recording schedule tooltips in the tree. The hint stays open when clicked.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipControllerForIcon;

        protected override void Dispose(bool disposing)
        {
            // The module is torn down before designer components are disposed, so panels and the
            // model are released while their controls still exist.
            this.BeforeDisposeComponents(disposing);
            // The container disposes the components registered with it, such as the dock manager,
            // image collections and resource providers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs last, after the module has released its model, panels and pages.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code that creates and lays out the controls. It also wires the tree drawing,
        /// mouse, double-click and view-mode events, the dock manager's VisibilityChanged and the
        /// layout's GroupExpandChanged to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchModule));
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
            this.systemViewer1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.SystemViewer();
            this.pageSelectedCameraList1 = new Teldalia.Client.Search.Pages.PageSelectedCameraList();
            this.dockManagerSearch = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.customBarAndDockingController1 = new Teldalia.Client.Shared.Controls.CustomBarAndDockingController();
            this.userControlDisplayArea = new DevExpress.XtraEditors.XtraUserControl();
            this.panSearchPage = new DevExpress.XtraEditors.PanelControl();
            this.toolbarImageList = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupCameras = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelView = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutSelectedCameras = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.pageMediaController1 = new Teldalia.Client.Search.Pages.PageMediaController();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.tileKeyController1 = new Teldalia.Client.Shared.Controls.KeyMaps.TileKeyController(this.components);
            this.panSearchModule = new Teldalia.Client.Shared.Controls.TeldaliaPanel();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.toolTipControllerForIcon = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).BeginInit();
            this.userControlDisplayArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSearchPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelView)).BeginInit();
            this.panelView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSelectedCameras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSearchModule)).BeginInit();
            this.panSearchModule.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider3)).BeginInit();
            this.SuspendLayout();
            // 
            // systemViewer1
            // 
            this.systemViewer1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.systemViewer1, "systemViewer1");
            this.systemViewer1.Name = "systemViewer1";
            this.systemViewer1.ReadOnly = false;
            this.systemViewer1.UsingType = Teldalia.Client.Shared.Controls.TeldaliaTreeList.ViewerUsingType.Search;
            this.systemViewer1.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.systemViewer1_CustomDrawNodeCell);
            this.systemViewer1.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.systemViewer1_CustomDrawColumnHeader);
            this.systemViewer1.ViewModeChanged += new Teldalia.Client.Shared.Interfaces.ViewModeChangedHandler(this.systemViewer1_ViewModeChanged);
            this.systemViewer1.QueryNodeSelectImage += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeImageEventHandler(this.systemViewer1_QueryNodeSelectImage);
            this.systemViewer1.TreeMouseLeave += new System.EventHandler(this.systemViewer1_TreeMouseLeave);
            this.systemViewer1.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.systemViewer1_TreeNodeDoubleClicked);
            this.systemViewer1.TreeMouseMove += new System.Windows.Forms.MouseEventHandler(this.systemViewer1_TreeMouseMove);
            // 
            // pageSelectedCameraList1
            // 
            this.pageSelectedCameraList1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSelectedCameraList1, "pageSelectedCameraList1");
            this.pageSelectedCameraList1.Name = "pageSelectedCameraList1";
            this.pageSelectedCameraList1.SelectedDevice = null;
            // 
            // dockManagerSearch
            // 
            this.dockManagerSearch.Controller = this.customBarAndDockingController1;
            this.dockManagerSearch.Form = this.userControlDisplayArea;
            this.dockManagerSearch.Images = this.toolbarImageList;
            this.dockManagerSearch.MenuManager = this.barManager1;
            this.dockManagerSearch.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManagerSearch.VisibilityChanged += new DevExpress.XtraBars.Docking.VisibilityChangedEventHandler(this.dockManagerSearch_VisibilityChanged);
            // 
            // customBarAndDockingController1
            // 
            this.customBarAndDockingController1.AppearancesDocking.ActiveTab.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.FloatFormCaption.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.FloatFormCaptionActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HideContainer.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HidePanelButton.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.HidePanelButtonActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.PanelCaption.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.PanelCaptionActive.Options.UseFont = true;
            this.customBarAndDockingController1.AppearancesDocking.Tabs.Options.UseFont = true;
            this.customBarAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // userControlDisplayArea
            // 
            this.userControlDisplayArea.Appearance.Options.UseFont = true;
            this.userControlDisplayArea.Controls.Add(this.panSearchPage);
            resources.ApplyResources(this.userControlDisplayArea, "userControlDisplayArea");
            this.userControlDisplayArea.Name = "userControlDisplayArea";
            // 
            // panSearchPage
            // 
            this.panSearchPage.Appearance.Options.UseFont = true;
            this.panSearchPage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panSearchPage, "panSearchPage");
            this.panSearchPage.Name = "panSearchPage";
            // 
            // toolbarImageList
            // 
            this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarImageList.ImageStream")));
            this.toolbarImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.toolbarImageList.Images.SetKeyName(0, "");
            this.toolbarImageList.Images.SetKeyName(1, "");
            // 
            // barManager1
            // 
            this.barManager1.Controller = this.customBarAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManagerSearch;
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
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroupCameras;
            this.navBarControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupCameras});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl1.OptionsNavPane.ShowSplitter = false;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl1.StoreDefaultPaintStyleName = true;
            // 
            // navBarGroupCameras
            // 
            resources.ApplyResources(this.navBarGroupCameras, "navBarGroupCameras");
            this.navBarGroupCameras.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroupCameras.Expanded = true;
            this.navBarGroupCameras.GroupClientHeight = 80;
            this.navBarGroupCameras.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupCameras.Name = "navBarGroupCameras";
            this.navBarGroupCameras.NavigationPaneVisible = false;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.panelView);
            this.layoutControl1.Controls.Add(this.pageSelectedCameraList1);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(602, 199, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            // 
            // panelView
            // 
            this.panelView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelView.Controls.Add(this.systemViewer1);
            resources.ApplyResources(this.panelView, "panelView");
            this.panelView.Name = "panelView";
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutSelectedCameras,
            this.layoutControlItem1,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(210, 778);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutSelectedCameras
            // 
            resources.ApplyResources(this.layoutSelectedCameras, "layoutSelectedCameras");
            this.layoutSelectedCameras.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutSelectedCameras.ExpandButtonVisible = true;
            this.layoutSelectedCameras.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutSelectedCameras.Location = new System.Drawing.Point(0, 490);
            this.layoutSelectedCameras.Name = "layoutSelectedCameras";
            this.layoutSelectedCameras.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutSelectedCameras.Size = new System.Drawing.Size(210, 288);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pageSelectedCameraList1;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 262);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelView;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(210, 478);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            resources.ApplyResources(this.splitterItem1, "splitterItem1");
            this.splitterItem1.Location = new System.Drawing.Point(0, 478);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(210, 12);
            // 
            // pageMediaController1
            // 
            this.pageMediaController1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageMediaController1, "pageMediaController1");
            this.pageMediaController1.LeftOffset = 150F;
            this.pageMediaController1.Name = "pageMediaController1";
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = TeldaliaSharedResources.SharedResources.Unassign;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(TeldaliaSharedResources.SharedResources);
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = TeldaliaSharedResources.SharedResources.Assign1;
            resourceImageItem2.ResourceType = typeof(TeldaliaSharedResources.SharedResources);
            resourceImageItem3.Icon = TeldaliaSharedResources.SharedResources.Proximity;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(TeldaliaSharedResources.SharedResources);
            resourceImageItem4.Icon = null;
            resourceImageItem4.Image = TeldaliaSharedResources.SharedResources.Recording;
            resourceImageItem4.ResourceType = null;
            resourceImageItem5.Icon = null;
            resourceImageItem5.Image = TeldaliaSharedResources.SharedResources.ActiveRecording;
            resourceImageItem5.ResourceType = null;
            resourceImageItem6.Icon = null;
            resourceImageItem6.Image = TeldaliaSharedResources.SharedResources.TreeList_Pause;
            resourceImageItem6.ResourceType = null;
            resourceImageItem7.Icon = null;
            resourceImageItem7.Image = TeldaliaSharedResources.SharedResources.TreeList_Warning;
            resourceImageItem7.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            // 
            // resourceProvider2
            // 
            this.resourceProvider2.ImageCollection = null;
            this.resourceProvider2.ImageList = this.toolbarImageList;
            resourceImageItem8.Icon = TeldaliaSharedResources.SharedResources.Bookmarks;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(TeldaliaSharedResources.SharedResources);
            resourceImageItem9.Icon = TeldaliaSharedResources.SharedResources.Hot_Spot;
            resourceImageItem9.Image = null;
            resourceImageItem9.ResourceType = typeof(TeldaliaSharedResources.SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem8);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem9);
            // 
            // tileKeyController1
            // 
            this.tileKeyController1.DisplayControl = null;
            this.tileKeyController1.Enabled = true;
            this.tileKeyController1.EnableKey = Teldalia.Client.Shared.Controls.KeyMaps.EnableKeys.None;
            this.tileKeyController1.TargetControl = this.panSearchModule;
            // 
            // panSearchModule
            // 
            this.panSearchModule.Controls.Add(this.userControlDisplayArea);
            this.panSearchModule.Controls.Add(this.pageMediaController1);
            resources.ApplyResources(this.panSearchModule, "panSearchModule");
            this.panSearchModule.MinimumSize = new System.Drawing.Size(963, 605);
            this.panSearchModule.Name = "panSearchModule";
            this.panSearchModule.ShapeImage = null;
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.panSearchModule);
            this.xtraScrollableControl1.Controls.Add(this.splitterControl1);
            this.xtraScrollableControl1.Controls.Add(this.navBarControl1);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // resourceProvider3
            // 
            this.resourceProvider3.ImageCollection = this.imageCollection2;
            this.resourceProvider3.ImageList = null;
            resourceImageItem10.Icon = TeldaliaSharedResources.SharedResources.Camera_StateOK;
            resourceImageItem10.Image = null;
            resourceImageItem10.ResourceType = typeof(TeldaliaSharedResources.SharedResources);
            resourceImageItem11.Icon = TeldaliaSharedResources.SharedResources.PTZCamera_StateOK;
            resourceImageItem11.Image = null;
            resourceImageItem11.ResourceType = typeof(TeldaliaSharedResources.SharedResources);
            this.resourceProvider3.ResourceImages.Add(resourceImageItem10);
            this.resourceProvider3.ResourceImages.Add(resourceImageItem11);
            // 
            // toolTipControllerForIcon
            // 
            this.toolTipControllerForIcon.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.toolTipControllerForIcon.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // SearchModule
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "SearchModule";
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).EndInit();
            this.userControlDisplayArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panSearchPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelView)).EndInit();
            this.panelView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutSelectedCameras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSearchModule)).EndInit();
            this.panSearchModule.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
