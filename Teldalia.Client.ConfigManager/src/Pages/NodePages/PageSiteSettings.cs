/*
 * Shows the settings of one Site as tabs, building the child page for each tab only when that tab
 * is first selected. InitConfigNodePage must run first: it stores the config manager that LoadData
 * and the tab rebuild read, and it subscribes to two events. LoadData takes the site, sets the
 * title, rebuilds the visible tabs and loads the selected tab's child page. Switching tabs,
 * changing the navigation group or changing the selected object unloads the active child page.
 * Dispose calls BeforeDisposeComponents, which disposes every tab page and removes the event
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.ConfigManager.Pages.ComponentPages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using System.Drawing;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageSiteSettings : ConfigPageBase, IConfigNodePage
    {
        /// <summary>
        /// Each value equals the index of a tab page in tabPageAll, which follows the designer's
        /// order; SelectedTabPageLoadData casts a list index straight to this enum.
        /// </summary>
        enum TabPages
        {
            PageGeneral = 0,
            PageAssetHistory = 1,

            CountOfPage = 2,
        }

        /// <summary>
        /// Keeps every designer tab page, including any removed from tabControl, so
        /// RearrangeTabPage can add them back and BeforeDisposeComponents can dispose them.
        /// </summary>
        private List<XtraTabPage> tabPageAll = new List<XtraTabPage>();
        /// <summary>
        /// Holds one child control per tab type, created on first use and reused after that.
        /// </summary>
        private Dictionary<TabPages, Control> dicTabSetupPages = new Dictionary<TabPages, Control>();
        private PmodConfigManager pmodConfigManager;
        private IConfigGroupPage configGroupPage;

        private Site curSite;
        private Control activedPage;
        private TabPages activedPageType;

        /// <summary>
        /// Distances between the tab control's page client area and this control's edges, measured
        /// once in the constructor.
        /// </summary>
        private int gapTabLeft;
        private int gabTabTop;
        private int gapTabBottom;
        private int gapTabRight;

        public PageSiteSettings()
        {
            InitializeComponent();

            foreach (XtraTabPage xtp in tabControl.TabPages)
            {
                tabPageAll.Add(xtp);
            }

            // Converts the page client bounds from tab-control coordinates to this control's
            // coordinates; a client area at (10, 30) gives gapTabLeft 10 and gabTabTop 30.
            Rectangle recTabClient = this.RectangleToClient(tabControl.RectangleToScreen(tabControl.PageClientBounds));
            gapTabLeft = recTabClient.Left;
            gabTabTop = recTabClient.Top;
            gapTabRight = this.Width - recTabClient.Right;
            gapTabBottom = this.Height - recTabClient.Bottom;
        }

        protected PmodConfigManager ConfigManager
        {
            get
            {
                return pmodConfigManager;
            }
        }


        /// <summary>
        /// Returns the cached control for pageType; otherwise creates one, adds it to the parent
        /// tab page, docks it to fill, and caches it.
        /// </summary>
        private T GetSetupPage<T>(XtraTabPage parentTabPage, TabPages pageType)
            where T: Control, new()
        {
            if (dicTabSetupPages.ContainsKey(pageType))
            {
                return dicTabSetupPages[pageType] as T;
            }

            T newControl = new T();
            parentTabPage.Controls.Add(newControl);
            newControl.Dock = DockStyle.Fill;

            dicTabSetupPages.Add(pageType, newControl);
            return newControl;
        }

        private void SelectedTabPageLoadData()
        {
            // Lets the previously shown child page release its data before another page is loaded.
            UnloadActivedPage();

            // Uses tabPageAll rather than tabControl.TabPages, so the index still matches the enum
            // after the asset history tab has been removed.
            activedPageType = (TabPages) tabPageAll.IndexOf(tabControl.SelectedTabPage);
            switch (activedPageType)
            {
                case TabPages.PageGeneral:
                    PageSiteInfo pageSiteInfo = GetSetupPage<PageSiteInfo>(tabControl.SelectedTabPage, activedPageType);

                    pageSiteInfo.LoadData(pmodConfigManager, curSite);

                    activedPage = pageSiteInfo;
                    break;

                case TabPages.PageAssetHistory:
                    PageAssetHistory pageAssetHistory = GetSetupPage<PageAssetHistory>(tabControl.SelectedTabPage, activedPageType);

                    pageAssetHistory.LoadData(pmodConfigManager, curSite);

                    activedPage = pageAssetHistory;
                    break;
                
            }

            // Sets the scroll minimum to the page's minimum size plus the surrounding gaps; a
            // minimum width of 400 with gaps of 10 and 10 gives 420. A minimum of 0 leaves that
            // axis without a scroll minimum.
            xtraScrollableControl1.AutoScrollMinSize = new Size(
                    activedPage.MinimumSize.Width > 0 ? (activedPage.MinimumSize.Width + gapTabLeft + gapTabRight) : 0,
                    activedPage.MinimumSize.Height > 0 ? (activedPage.MinimumSize.Height + gabTabTop + gapTabBottom) : 0);
        }

        /// <summary>
        /// Sets ControlDisposing first, so the event handlers below return early while teardown is
        /// in progress.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            // do this before the first time all form component objects been set null
            this.ControlDisposing = disposing;
            if (disposing)
            {
                foreach (XtraTabPage xtp in tabPageAll)
                {
                    xtp.Dispose();
                }
                tabPageAll.Clear();
            }

            Uninitialize();
        }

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
        /// Only pages that implement IUnloadable are unloaded; activedPage keeps its reference.
        /// </summary>
        private void UnloadActivedPage()
        {
            if (activedPage != null && activedPage is IUnloadable)
            {
                ((IUnloadable) activedPage).UnloadData();
            }
        }

        

        private void RearrangeTabPage(Site site)
        {
            // Begin/EndInit and Begin/EndUpdate wrap the clear-and-refill so the control is
            // rebuilt as one batch.
            tabControl.BeginInit();
            tabControl.BeginUpdate();

            tabControl.TabPages.Clear();
            foreach (XtraTabPage xtp in tabPageAll)
            {
                tabControl.TabPages.Add(xtp);
            }

            {
                // The asset history tab stays only when the capability supports it and the system
                // setting enables it.
                if ((!pmodConfigManager.Capabilty.IsSupportAssetHistory) 
                    || (!pmodConfigManager.DataModel.SystemSettings.General_UseAssetHistory))
                {
                    tabControl.TabPages.Remove(tabPageAll[(int)TabPages.PageAssetHistory]);
                }
            }
            
            // If the previous selection was the removed tab, the selection falls back to the first
            // remaining tab.
            if (!tabControl.TabPages.Contains(tabControl.SelectedTabPage))
            {
                tabControl.SelectedTabPage = tabControl.TabPages[0];
            }

            tabControl.EndUpdate();
            tabControl.EndInit();
        }
        #region IConfigNodePage Members

        /// <summary>
        /// Must run before LoadData, because LoadData reads pmodConfigManager through
        /// RearrangeTabPage.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            this.pmodConfigManager = pmodConfMng;
            this.configGroupPage = groupPage;

            this.ConfigManager.NavGroupSelected += new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            this.configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
        }

        public void LoadData(TeldaliaNodeType nodeType, Object dataObject)
        {
            // A data object that is not a Site returns early, leaving the title and tabs as they
            // were.
            this.curSite = dataObject as Site;
            if (this.curSite == null)
            {
                return;
            }

            pageConfigTop1.Title = this.curSite.DisplayText;

            RearrangeTabPage(this.curSite);
            SelectedTabPageLoadData();
        }




        #endregion

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }
            SelectedTabPageLoadData();
        }

        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            // Any group other than None unloads the active page; None leaves it loaded.
            if (newNavGroup != ConfigManagerNavGroup.None)
            {
                UnloadActivedPage();
            }
            
        }

        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
            {
                return;
            }

            UnloadActivedPage();
        }

        #region IConfigNodePage Members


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
    }
}
