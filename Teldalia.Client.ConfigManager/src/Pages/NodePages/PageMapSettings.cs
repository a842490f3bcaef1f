/*
 * Edits one map, or the map behind a marker, on a tab control with hidden headers that has one tab
 * each for image, CAD and Naver maps. InitConfigNodePage must run first, because it records the
 * config manager, fills tabPageAll from the designer's tabs and subscribes to navigation and
 * selection events. LoadData picks the tab from the node type. The selected tab's page is then
 * loaded either by the SelectedPageChanged handler or directly. The loaded page is tracked in
 * activedPage and unloaded before the next load, when navigation leaves the map settings group, or
 * when the group page's selection changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using DevExpress.XtraTab;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageMapSettings : ConfigPageBase, IConfigNodePage
    {
        #region Fields

        private PmodConfigManager pmodConfigManager;

        private object curEntity;

        private TeldaliaNodeType curNodeType;

        private IConfigGroupPage configGroupPage;

        /// <summary>
        /// Empty until InitConfigNodePage fills it. A tab load before then finds index -1, which
        /// matches no TabPages case and loads nothing.
        /// </summary>
        private List<XtraTabPage> tabPageAll = new List<XtraTabPage>();

        private Control activedPage;

        private TabPages activedPageType;

        private bool isDisposing;
        #endregion

        /// <summary>
        /// Values are tab indexes and must follow the order tabImageMap, tabCADMap, tabNaverMap
        /// given to tabSettings.TabPages.AddRange.
        /// </summary>
        private enum TabPages
        {
            ImageMap = 0,
            CADMap,
            NaverMap
        }

        #region Constructor
        public PageMapSettings()
            : base()
        {
            InitializeComponent();

            // 탭컨트롤 헤더 Invisible
            this.tabSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }
        #endregion

        #region Protected properties
        protected PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }

        protected override bool ControlDisposing
        {
            // True once BeforeDisposeComponents has run with disposing true, or whenever the base
            // class reports disposal; each event handler here checks it first.
            get { return isDisposing || base.ControlDisposing; }
        }
        #endregion

        #region Private Methods

        private void SelectedTabPageLoadData()
        {
            UnloadActivedPage();
            activedPageType = (TabPages)tabPageAll.IndexOf(tabSettings.SelectedTabPage);
            switch(activedPageType)
            {
                case TabPages.ImageMap:
                    {
                        // This is an exact type comparison, so a subclass of Map or Marker matches
                        // neither branch, and a null curEntity throws here. A marker loads its own
                        // map and is passed along with it.
                        if (curEntity.GetType() == typeof(Map))
                        {
                            pageImageMap1.LoadData(pmodConfigManager, curEntity as Map);
                        }
                        else if (curEntity.GetType() == typeof(Marker))
                        {
                            Marker marker = curEntity as Marker;
                            pageImageMap1.LoadData(pmodConfigManager, marker.Map, marker);
                        }
                        activedPage = pageImageMap1;
                        break;
                    }
                // Only a Map loads the Naver page; CADMap has no case, so selecting it loads
                // nothing.
                case TabPages.NaverMap:
                    {
                        if (curEntity.GetType() == typeof(Map))
                        {
                            pageNaverMap1.LoadData(pmodConfigManager, curEntity as Map);
                        }
                        activedPage = pageNaverMap1;
                        break;
                    }     
            }
        }

        /// <summary>
        /// Runs from Dispose before the designer components are released. isDisposing is set first
        /// so handlers fired during teardown are ignored.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            isDisposing = disposing;
            if (disposing)
            {
                foreach (XtraTabPage item in tabPageAll)
                {
                    item.Dispose();
                }
                tabPageAll.Clear();
            }
            Uninitialize();
        }

        private void Uninitialize()
        {
            if (ConfigManager != null)
            {
                this.ConfigManager.NavGroupSelected -= new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            }

            if (configGroupPage != null)
            {
                configGroupPage.SelectedObjectChanged -= new EventHandler(configGroupPage_SelectedObjectChanged);
            }            
        }

        private void UnloadActivedPage()
        {
            if (activedPage != null && activedPage is IUnloadable)
            {
                ((IUnloadable)activedPage).UnloadData();
            }
        }
        #endregion

        #region Private Events

        #endregion

        #region Event Handlers

        private void tabSettings_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (ControlDisposing)
                return;

            SelectedTabPageLoadData();
        }

        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (ControlDisposing) 
                return;

            if (newNavGroup != ConfigManagerNavGroup.MapSettings)
            {
                UnloadActivedPage();
            }
        }

        private void configGroupPage_SelectedObjectChanged(object sender, System.EventArgs e)
        {
            if (ControlDisposing) 
                return;            

            UnloadActivedPage();
        }

        #endregion

        #region Public methods
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            this.pmodConfigManager = pmodConfMng;
            this.configGroupPage = groupPage;

            // Cleared first so a repeated call does not list each tab twice, but the event
            // subscriptions below are added again on every call.
            tabPageAll.Clear();
            foreach (XtraTabPage item in tabSettings.TabPages)
            {
                tabPageAll.Add(item);
            }
            
            this.ConfigManager.NavGroupSelected += new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            this.configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
        }

        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            // The node type is read from the data object itself, not from the nodeType argument.
            // dataObject must implement ITeldaliaTreeNode or the cast throws.
            curNodeType = ((Common.Client.ITeldaliaTreeNode)dataObject).GetNodeType();
            // curEntity must be set before the tab index changes below, because the
            // SelectedPageChanged handler loads pages from it.
            curEntity = dataObject;

            int tempTabIndex = tabSettings.SelectedTabPageIndex;

            // The tab follows the nodeType argument, not curNodeType. Any other node type leaves
            // the current tab selected.
            switch (nodeType)
            {
                case TeldaliaNodeType.ImageMap:
                    {
                        tabSettings.SelectedTabPageIndex = (int)TabPages.ImageMap;
                        break;
                    }
                case TeldaliaNodeType.CADMap:
                    {
                        tabSettings.SelectedTabPageIndex = (int)TabPages.CADMap;
                        break;
                    }
                case TeldaliaNodeType.NaverMap:
                    {
                        tabSettings.SelectedTabPageIndex = (int)TabPages.NaverMap;
                        break;
                    }
            }

            // A marker shows its map's title. Any other object is cast to Map and throws if it is
            // not one.
            if (curEntity is Marker)
            {
                pageConfigTop1.Title = (curEntity as Marker).Map.DisplayText;
            }
            else
            {
                pageConfigTop1.Title = ((Map)curEntity).DisplayText;
            }

            // Example: the image tab (0) is selected and an ImageMap node arrives, so the index
            // stays 0, no page change is raised, and the load runs here. For a NaverMap node the
            // index becomes 2, the handler has already loaded that tab, and this call is skipped.
            if (tempTabIndex == tabSettings.SelectedTabPageIndex)
            {
                SelectedTabPageLoadData();
            }
        }

        /// <summary>
        /// Forwards to pageImageMap1.MapImageDispose; the rest of the page is left as it is.
        /// </summary>
        public void ImageMapDispose()
        {
            pageImageMap1.MapImageDispose();
        }
        #endregion

        #region IConfigNodePage Members

        bool IConfigNodePage.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }
        #endregion
    }
}
