/*
 * Shows one MapOrgGroup on a tab control whose headers are hidden, so the tab is chosen only in
 * code. InitConfigNodePage stores the config manager and group page and subscribes to their
 * events; LoadData then takes the group and loads the selected tab. The loaded page is kept in
 * activedPage and is unloaded when the tab changes, when the group page's selected object changes,
 * or when navigation leaves the map settings group. Dispose runs BeforeDisposeComponents first,
 * which marks the control as disposing so those handlers return early, and then drops the
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Common;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using DevExpress.XtraTab;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageMapOrgGroupSetting : ConfigPageBase, IConfigNodePage
    {
        #region Fields

        private PmodConfigManager pmodConfigManager;

        private IConfigGroupPage configGroupPage;

        private MapOrgGroup curMapOrgGroup;

        /// <summary>
        /// Tab pages in the order the designer added them. A page's index here is cast to TabPages,
        /// so list order and enum values must match (General 0, Permission 1).
        /// </summary>
        private List<XtraTabPage> tabPageAll = new List<XtraTabPage>();

        private Control activedPage;

        private TabPages activedPageType;

        #endregion

        private enum TabPages
        {
            PageGeneral = 0,
            PagePermission,
            CountOfPage
        }

        #region Constructor
        public PageMapOrgGroupSetting()
            : base()
        {
            InitializeComponent();
            foreach (XtraTabPage item in tabControl.TabPages)
            {
                tabPageAll.Add(item);
            }

            // 탭 페이지 컨트롤 헤더 Invisible
            tabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }
        #endregion

        #region Protected Properties
        protected PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }
        #endregion

        #region Private Methods

        private void SelectedTabPageLoadData()
        {
            UnloadActivedPage();

            // IndexOf gives -1 when the selected page is not in the list, for example after
            // disposal has cleared it. -1 matches no case, so nothing is loaded.
            activedPageType = (TabPages)tabPageAll.IndexOf(tabControl.SelectedTabPage);
            switch (activedPageType)
            {
                case TabPages.PageGeneral:
                    {
                        pageOrgGroup.LoadData(pmodConfigManager, curMapOrgGroup);
                        activedPage = pageOrgGroup;
                        break;
                    }
                case TabPages.PagePermission:
                    {
                        break;
                    }
            }
        }

        private void RearrangeTabPage()
        {
        }

        /// <summary>
        /// Called from Dispose before the designer components are released. ControlDisposing is set
        /// first so any handler fired during teardown returns at once. Uninitialize runs on both
        /// paths, including when disposing is false.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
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

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method. The null checks cover a page that was never initialized.
        /// </summary>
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

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (this.ControlDisposing)
                return;

            SelectedTabPageLoadData();
        }

        /// <summary>
        /// Leaving the map settings navigation group unloads the current page; selecting that group
        /// again keeps it loaded.
        /// </summary>
        private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
        {
            if (this.ControlDisposing)
                return;
            if (newNavGroup != ConfigManagerNavGroup.MapSettings)
            {
                UnloadActivedPage();
            }
        }

        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            UnloadActivedPage();
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Each call adds one subscription to each event, and Uninitialize removes only one.
        /// groupPage is subscribed without a null check, so it must not be null.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager model, IConfigGroupPage groupPage)
        {
            this.pmodConfigManager = model;
            this.configGroupPage = groupPage;

            this.ConfigManager.NavGroupSelected += new NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
        }

        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            // Any object that is not a MapOrgGroup, including null, hides the tabs and returns
            // without unloading the page already loaded. Which tab loads does not depend on
            // nodeType.
            curMapOrgGroup = dataObject as MapOrgGroup;
            if (curMapOrgGroup == null)
            {
                tabControl.Hide();
                return;
            }

            tabControl.Show();

            SelectedTabPageLoadData();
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
