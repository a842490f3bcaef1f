/*
 * Shows the default system and device permissions on two tabs and loads only the selected tab's
 * child page, passing it the presentation model. InitConfigNodePage must come first, storing the
 * model and the group page and subscribing to navigation and selection events. LoadData ignores
 * its arguments and loads the selected tab. Changing tabs, leaving the UsersAndGroups group or
 * changing the selection unloads the active child if it implements IUnloadable. Dispose marks
 * ControlDisposing, disposes the tab pages and detaches the handlers.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageDefaultPermissions : ConfigPageBase, IConfigNodePage
    {
        /// <summary>
        /// Values are tab positions: PageSystemPermission is SystemTab and PageCameraPermission is
        /// DeviceTab, which holds the device permissions page, so the order must match the
        /// designer's TabPages order.
        /// </summary>
        private enum TabPages
        {
            PageSystemPermission,
            PageCameraPermission,
            CountOfPage
        }

        private PmodConfigManager pmodConfigManager;
        private IConfigGroupPage configGroupPage;

        /// <summary>
        /// The child loaded last, which is unloaded before the next load.
        /// </summary>
        private System.Windows.Forms.Control activedPage;
        private TabPages activedPageType;

        /// <summary>
        /// Filled in the constructor and used both to map the selected tab to the enum and to
        /// dispose the tabs.
        /// </summary>
        private System.Collections.Generic.List<XtraTabPage> tabPageAll = new System.Collections.Generic.List<XtraTabPage>();

        public PageDefaultPermissions()
        {
            InitializeComponent();
            foreach (XtraTabPage tabChild in this.tabSettings.TabPages)
                tabPageAll.Add(tabChild);
        }
        #region Helper

        protected PmodConfigManager ConfigManager
        {
            get { return this.pmodConfigManager; }
        }

        private void SelectedTabPageLoadData()
        {
            UnloadActivedPage();
            // IndexOf gives 0 for SystemTab and 1 for DeviceTab, which select the matching case
            // below.
            this.activedPageType = (PageDefaultPermissions.TabPages)(tabPageAll.IndexOf(this.tabSettings.SelectedTabPage));
            switch (this.activedPageType)
            {
                case TabPages.PageSystemPermission:
                    // Both child pages receive only the model, so what they show does not depend
                    // on the selected node.
                    this.pageDefSystemPermissions1.LoadData(this.pmodConfigManager);
                    this.activedPage = this.pageDefSystemPermissions1;
                    break;
                case TabPages.PageCameraPermission:
                    this.pageDefDevicePermissions1.LoadData(this.pmodConfigManager);
                    this.activedPage = this.pageDefDevicePermissions1;
                    break;

            }

        }


        private void BeforeDisposeComponents(bool disposing)
        {
            // Set before the tabs are disposed so the event handlers below return early from then
            // on.
            this.ControlDisposing = disposing;
            if (disposing)
            {
                foreach (XtraTabPage tabChild in tabPageAll)
                    tabChild.Dispose();
                tabPageAll.Clear();
            }

            // Called even when disposing is false, so the handlers are always detached.
            Uninitialize();
        }

        /// <summary>
        /// Detaches the navigation and selection handlers attached in InitConfigNodePage.
        /// </summary>
        private void Uninitialize()
        {
            if (this.ConfigManager != null)
            {
                this.ConfigManager.NavGroupSelected -= new Teldalia.Client.Shared.NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            }
            if (this.configGroupPage != null)
            {
                this.configGroupPage.SelectedObjectChanged -= new EventHandler(configGroupPage_SelectedObjectChanged);
            }
        }

        /// <summary>
        /// Only children implementing IUnloadable are unloaded; others keep their data.
        /// </summary>
        private void UnloadActivedPage()
        {
            if (this.activedPage != null && this.activedPage is IUnloadable)
            {
                ((IUnloadable)this.activedPage).UnloadData();
            }
        }
        #endregion

        #region IConfigNodePage interface
        /// <summary>
        /// Stores the references and subscribes the navigation and selection handlers below.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            // Both arguments are dereferenced just below, so neither may be null.
            this.pmodConfigManager = pmodConfMng;
            this.configGroupPage = groupPage;
            
            this.ConfigManager.NavGroupSelected += new Teldalia.Client.Shared.NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            this.configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
        }

        /// <summary>
        /// nodeType and dataObject are not used; the selected tab is reloaded from the model.
        /// </summary>
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            SelectedTabPageLoadData();
        }

        #endregion

        #region Designer event

        private void tabSettings_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (this.ControlDisposing)
                return;
            // Unloads the previous tab's child before loading the newly selected one.
            SelectedTabPageLoadData();
        }
        #endregion

        #region Event handling

        void ConfigManager_NavGroupSelected(Teldalia.Client.Shared.ConfigManagerNavGroup newNavGroup)
        {
            if (this.ControlDisposing)
                return;
            // Moving to any group other than UsersAndGroups unloads the child; staying in that
            // group keeps it loaded.
            if (newNavGroup != Teldalia.Client.Shared.ConfigManagerNavGroup.UsersAndGroups)
            {
                this.UnloadActivedPage();
            }
        }

        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            // Any selection change in the group page unloads the child; it is loaded again only
            // through LoadData or a tab change.
            this.UnloadActivedPage();
        }

        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Marks disposal and detaches the handlers before components and the base control are
            // released.
            this.BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// Forwards the interface's Visible to the control's own Visible property.
        /// </summary>
        bool IConfigNodePage.Visible {
            get { return base.Visible; }
            set { base.Visible = value; }
        }
    }
}
