/*
 * Shows one server's settings as a set of tabs, with one settings editor per tab, and fits the
 * tabs and editors to the selected server. LoadData rebuilds the visible tabs from the full list
 * kept in tabPageAll according to the server type, restores the tab last chosen for that node
 * type, and loads the selected tab's editor with the config manager and server. Editors are
 * created the first time their tab is shown and cached per tab in dicTabSetupPages, so later
 * servers reuse them. InitConfigNodePage must run before LoadData. Switching tabs, leaving the
 * navigation group or changing the group selection unloads the active editor, and disposal unhooks
 * the events and disposes every tab page in tabPageAll.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.Shared;
using Teldalia.Client.ConfigManager.Properties;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Data;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageServerSettings : ConfigPageBase, IConfigNodePage
    {
        /// <summary>
        /// Each value is the index of its tab in tabPageAll, which follows the designer's AddRange
        /// order, so reordering the designer tabs means renumbering these values. CountOfPage takes
        /// the next value, 10.
        /// </summary>
        enum TabPages
        {
            BRANELORConnection = 0,
            SSConnection = 1,
            ISConnection = 2,
            RecordingArchive = 3,
            SSFailover = 4,
            Database = 5,
            BRANELORCompatibility = 6,
            BRANELORFailover =7,
            LPRConnection=8,
            Channels=9,
            CountOfPage
        }

        private PmodConfigManager pmodConfigManager;
        private TeldaliaNodeType curNodeType;
        private Server curServer;
        private IConfigGroupPage configGroupPage;
        /// <summary>
        /// Editor currently holding data. It is unloaded before another tab loads or when the
        /// selection moves away, and it is cleared on disposal.
        /// </summary>
        private Control activedPage;
        private TabPages activedPageType;

        /// <summary>
        /// Every tab page in designer order, kept even while a page is removed from tabControl, so
        /// enum values can index it and pages can be added back.
        /// </summary>
        private List<XtraTabPage> tabPageAll = new List<XtraTabPage>();

        /// <summary>
        /// Last tab chosen for each node type, restored when a node of the same type is shown
        /// again.
        /// </summary>
        private Dictionary<TeldaliaNodeType, TabPages> dicSelectedTabPage = new Dictionary<TeldaliaNodeType, TabPages>();
        /// <summary>
        /// One cached editor per tab, created the first time its tab is displayed and reused for
        /// every later server.
        /// </summary>
        private Dictionary<TabPages, Control> dicTabSetupPages = new Dictionary<TabPages, Control>();

        /// <summary>
        /// Margins between this page's edges and the tab page client area, measured once in the
        /// constructor and added to an editor's minimum size.
        /// </summary>
        int gabTabLeft, gabTabTop, gabTabRight, gabTabBottom;

        public PageServerSettings()
        {
            InitializeComponent();
            
            // The pages are copied before any tab is removed, so the list holds all ten pages in
            // enum order.
            foreach (XtraTabPage page in tabControl.TabPages)
            {
                tabPageAll.Add(page);
            }

            // The page client bounds are converted to this control's coordinates. For example,
            // client bounds from 4,28 to 596,396 in a 600x400 control give margins of 4, 28, 4 and
            // 4.
            Rectangle rtTabPageClient = this.RectangleToClient(tabControl.RectangleToScreen(tabControl.PageClientBounds));
            gabTabLeft = rtTabPageClient.Left;
            gabTabTop = rtTabPageClient.Top;
            gabTabRight = Width - rtTabPageClient.Right;
            gabTabBottom = Height - rtTabPageClient.Bottom;
        }

        /// <summary>
        /// Null until InitConfigNodePage runs.
        /// </summary>
        protected PmodConfigManager ConfigManager
        {
            get
            {
                return pmodConfigManager;
            }
        }
        #region Private methods
        /// <summary>
        /// Called from Dispose before the designer components are disposed. ControlDisposing is set
        /// first so that handlers fired while pages are disposed return early. Pages removed from
        /// tabControl are no longer in its control tree, so each page in tabPageAll is disposed
        /// here. Uninitialize runs on both the disposing path and the finalizer path.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            if (disposing)
            {
                foreach (XtraTabPage page in tabPageAll)
                {
                    page.Dispose();
                }
                this.tabPageAll.Clear();
                this.activedPage = null;
            }

            this.Uninitialize();
        }

        /// <summary>
        /// Unsubscribing with new delegate instances works because delegates compare equal by
        /// target and method.
        /// </summary>
        private void Uninitialize()
        {
            if (this.ConfigManager != null)
            {
                this.ConfigManager.NavGroupSelected -= new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            }
            if (configGroupPage != null)
            {
                configGroupPage.SelectedObjectChanged -= new EventHandler(configGroupPage_SelectedObjectChanged);
            }
        }

        /// <summary>
        /// Only editors that implement IUnloadable are told to drop their data; any other editor is
        /// left as it is.
        /// </summary>
        private void UnloadActivedPage()
        {
            if (activedPage != null && activedPage is IUnloadable)
            {
                ((IUnloadable)activedPage).UnloadData();
            }
        }

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException if no tab has yet been recorded for
        /// the current node type.
        /// </summary>
        private TabPages GetSelectedTabPage()
        {
            return this.dicSelectedTabPage[this.curNodeType];
        }

        /// <summary>
        /// The tab is recorded under curNodeType, so that field must already hold the node type
        /// being shown.
        /// </summary>
        private void SetSelectedTabPage(TabPages tabPage)
        {
            this.dicSelectedTabPage[this.curNodeType] = tabPage;
        }
        
        /// <summary>
        /// The first request for a tab creates the editor, docks it to fill that tab page and
        /// caches it. Later requests return the cached control cast with as, so each tab must
        /// always be asked for the same editor type.
        /// </summary>
        private T GetSetupPage<T>(XtraTabPage parentTabPage, TabPages pageType) where T : Control, new()
        {
            if (this.dicTabSetupPages.ContainsKey(pageType))
            {
                return this.dicTabSetupPages[pageType] as T;
            }

            T result = new T();
            parentTabPage.Controls.Add(result);
            result.Dock = DockStyle.Fill;
            dicTabSetupPages.Add(pageType, result);
            return result;
        }

        private void SelectedTabPageLoadData()
        {
            this.UnloadActivedPage();
            // The index comes from tabPageAll rather than the visible TabPages, because removed
            // tabs shift the visible indices. For example, a storage server shows SSConnection
            // first, yet it still maps to 1.
            this.activedPageType = (TabPages)this.tabPageAll.IndexOf(tabControl.SelectedTabPage);

            // Each case fetches or creates the editor, loads it with the config manager and the
            // current server, and then makes it the active page.
            switch (activedPageType)
            {
                case TabPages.BRANELORConnection:
                    PageBRANELORConnection page1 = GetSetupPage<PageBRANELORConnection>(tabControl.SelectedTabPage, activedPageType);
                    page1.LoadData(pmodConfigManager, curServer);
                    activedPage = page1;
                    break;

                case TabPages.SSConnection:
                    PageSSConnection page2 = GetSetupPage<PageSSConnection>(tabControl.SelectedTabPage, activedPageType);
                    page2.LoadData(pmodConfigManager, curServer);
                    activedPage = page2;
                    break;

                case TabPages.ISConnection:
                    PageISConnection page3 = GetSetupPage<PageISConnection>(tabControl.SelectedTabPage, activedPageType);
                    page3.LoadData(pmodConfigManager, curServer);
                    activedPage = page3;
                    break;

                case TabPages.RecordingArchive:
                    PageRecordingArchive page4 = GetSetupPage<PageRecordingArchive>(tabControl.SelectedTabPage, activedPageType);
                    page4.LoadData(pmodConfigManager, curServer);
                    activedPage = page4;
                    break;

                case TabPages.SSFailover:
                    PageSSFailover pageSSFailover = GetSetupPage<PageSSFailover>(tabControl.SelectedTabPage, activedPageType);
                    pageSSFailover.LoadData(pmodConfigManager, curServer);
                    activedPage = pageSSFailover;
                    break;

                case TabPages.Database:
                    PageDatabase pageServerDatabase = GetSetupPage<PageDatabase>(tabControl.SelectedTabPage, activedPageType);
                    pageServerDatabase.LoadData(pmodConfigManager, curServer);
                    activedPage = pageServerDatabase;
                    break;
                case TabPages.BRANELORCompatibility:
                    PageBRANELORCompatibility pageBRANELORCompatibility = GetSetupPage<PageBRANELORCompatibility>(tabControl.SelectedTabPage, activedPageType);
                    pageBRANELORCompatibility.LoadData(pmodConfigManager, curServer);
                    activedPage = pageBRANELORCompatibility;
                    break;
                case TabPages.BRANELORFailover:
                    PageBRANELORFailoverSetting pageBRANELORFailoverSetting = GetSetupPage<PageBRANELORFailoverSetting>(tabControl.SelectedTabPage, activedPageType);
                    pageBRANELORFailoverSetting.LoadData(pmodConfigManager, curServer);
                    activedPage = pageBRANELORFailoverSetting;
                    break;
                case TabPages.LPRConnection:
                    PageLPRServerConnection pageLPRServerConnection = GetSetupPage<PageLPRServerConnection>(tabControl.SelectedTabPage, activedPageType);
                    pageLPRServerConnection.LoadData(pmodConfigManager, curServer);
                    activedPage = pageLPRServerConnection;
                    break;
                case TabPages.Channels:
                    PageISChannels pageISChannels = GetSetupPage<PageISChannels>(tabControl.SelectedTabPage, activedPageType);
                    pageISChannels.LoadData(pmodConfigManager, curServer);
                    activedPage = pageISChannels;
                    break;
            }

            // Scroll minimum = editor minimum plus the tab frame margins measured in the
            // constructor. For example, MinimumSize 600x400 with margins 4, 28, 4, 4 gives
            // 608x432. A zero dimension turns scrolling off on that axis. Nothing is set while no
            // editor has been loaded.
            if (activedPage != null)
            {
                xtraScrollableControl1.AutoScrollMinSize = new System.Drawing.Size(
                    activedPage.MinimumSize.Width > 0 ? activedPage.MinimumSize.Width + gabTabLeft +gabTabRight : 0,
                    activedPage.MinimumSize.Height > 0 ? activedPage.MinimumSize.Height + gabTabTop + gabTabBottom : 0);
            }
        }

        private void RearrangeTabPage(TeldaliaNodeType nodeType)
        {
            // Updates are batched while the tab collection is cleared and refilled.
            tabControl.BeginInit();
            tabControl.BeginUpdate();

            // Adding every page back first undoes the removals made for the previous server and
            // restores enum order.
            this.tabControl.TabPages.Clear();
            foreach (XtraTabPage tabPage in tabPageAll)
            {
                this.tabControl.TabPages.Add(tabPage);
            }

            // Which tabs remain depends on the server's own type, not on nodeType. A server type
            // with no case here keeps all ten tabs.
            switch (curServer.ServerType)
            {
                // A media control server keeps the BRANELOR connection, database, compatibility
                // and failover tabs.
                case ServerType.MediaControlServer:
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.SSConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.ISConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.SSFailover]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.LPRConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.RecordingArchive]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.Channels]);
                    // A gateway BRANELOR also loses the BRANELOR failover tab.
                    if (curServer.IsGatewayBRANELOR)
                    {
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORFailover]);
                    }
                    break;
                // A storage server keeps the SS connection and recording archive tabs, plus the SS
                // failover tab under a VMS license.
                case ServerType.StorageServer:
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.ISConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.Database]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORCompatibility]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORFailover]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.LPRConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.Channels]);

                    if (!((TeldaliaDataStore)pmodConfigManager.DataModel).LicenseManager.IsVMS)
                    {
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.SSFailover]);
                    }
                    break;
                // An interop server keeps the IS connection tab, and keeps the channels tab only
                // while at least one storage server exists.
                case ServerType.InteropServer:
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.RecordingArchive]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.SSConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.SSFailover]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.Database]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORCompatibility]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORFailover]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.LPRConnection]);
                    if (this.pmodConfigManager.DataModel.StorageServers.Count <= 0)
                    {
                        tabControl.TabPages.Remove(tabPageAll[(int)TabPages.Channels]);
                    }
                    break;
                // An LPR server keeps only the LPR connection tab.
                case ServerType.LPRServer:
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.SSConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.ISConnection]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.RecordingArchive]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.SSFailover]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.Database]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORCompatibility]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.BRANELORFailover]);
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.Channels]);
                    break;
            }

            // The tab last chosen for this node type is restored; otherwise the first remaining
            // tab is selected.
            if (dicSelectedTabPage.ContainsKey(nodeType))
            {
                tabControl.SelectedTabPage = tabPageAll[(int)dicSelectedTabPage[nodeType]];
            }
            else
            {
                tabControl.SelectedTabPage = tabControl.TabPages[0];
            }

            tabControl.EndUpdate();
            tabControl.EndInit();
        }
        #endregion

        #region Implement IConfigNodePage
        /// <summary>
        /// Must run before LoadData, because rearranging tabs and loading editors both need the
        /// config manager. The SS failover tab header is hidden when the connection does not report
        /// failover support.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            this.pmodConfigManager = pmodConfMng;
            this.configGroupPage = groupPage;

            this.tabPageSSFailover.PageVisible = pmodConfigManager.Connection.Capabilty.IsSupportFailover;

            this.ConfigManager.NavGroupSelected += new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            this.configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
        }

        /// <summary>
        /// dataObject is expected to be a Server. Any other object leaves curServer null, and the
        /// loading code then throws.
        /// </summary>
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            this.curServer = dataObject as Server;

            // The wait form is shown for the whole load and is closed in the finally block even if
            // loading throws.
            Form waitingFormLoading = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress
                , Resources.PleaseWaiting
                , Resources.LoadingStep_LoadDataFromServer);

            try
            {
                // Tabs are rebuilt when the node type changes. For BRANELOR they are rebuilt every time,
                // because the gateway flag differs per server. curNodeType is updated before the
                // rebuild, so selection changes during it are recorded under the new type.
                if (curNodeType != nodeType)
                {
                    this.curNodeType = nodeType;
                    this.RearrangeTabPage(nodeType);
                }
                else if (curNodeType == TeldaliaNodeType.MediaControlServer)
                {
                    this.RearrangeTabPage(nodeType);
                    this.curNodeType = nodeType;
                }

                pageConfigTop1.Title = curServer.DisplayText;

                // Loads the editor of whichever tab ends up selected, then remembers that tab for
                // the node type.
                this.SelectedTabPageLoadData();
                this.SetSelectedTabPage((TabPages)this.tabPageAll.IndexOf(tabControl.SelectedTabPage));
            }
            finally
            {
                WaitingFormCreater.Close(waitingFormLoading);
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the control's own Visible property.
        /// </summary>
        bool IConfigNodePage.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Runs on each selection change, which may include changes made while RearrangeTabPage
        /// rebuilds the tabs. It loads the newly selected tab's editor and remembers that tab for
        /// the current node type.
        /// </summary>
        private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Skipped during disposal, when removing and disposing pages can change the selection.
            if (ControlDisposing) return;
            Form waitingFormLoading = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress
             , Resources.PleaseWaiting
             , Resources.LoadingStep_LoadDataFromServer);

            this.SelectedTabPageLoadData();
            this.SetSelectedTabPage((TabPages)this.tabPageAll.IndexOf(tabControl.SelectedTabPage));

            WaitingFormCreater.Close(waitingFormLoading);
        }
        
        /// <summary>
        /// Moving to any group other than SystemOrganization unloads the active editor; selecting
        /// SystemOrganization leaves it loaded.
        /// </summary>
        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (this.ControlDisposing) return;

            if (newNavGroup != ConfigManagerNavGroup.SystemOrganization)
            {
                this.UnloadActivedPage();
            }
        }

        /// <summary>
        /// A change of the selected object in the group page unloads the active editor.
        /// </summary>
        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing) return;

            this.UnloadActivedPage();
        }
        #endregion
    }
}
