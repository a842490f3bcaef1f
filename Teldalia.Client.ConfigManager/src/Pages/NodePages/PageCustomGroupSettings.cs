/*
 * Shows a custom group's settings in a tabbed page and loads the selected tab's child page only
 * when needed. InitConfigNodePage stores the presentation model and group page and subscribes to
 * their navigation and selection events. LoadData then takes the CustomGroup, sets the title and
 * loads the selected tab. Changing tabs unloads the previous child page and loads the new one, and
 * the scroll area's minimum size follows the child's minimum size plus margins measured in the
 * constructor. Dispose sets ControlDisposing so the handlers return early, disposes the tab pages
 * and unsubscribes.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageCustomGroupSettings : ConfigPageBase, IConfigNodePage
    {
        /// <summary>
        /// Each value is a tab's position in tabPageAll, because the selected tab's index is cast
        /// to this enum, so the order must follow the designer's TabPages order; CountOfPage comes
        /// after the last tab and equals the tab count.
        /// </summary>
        private enum TabPages
        {
            PageGeneral,
            CountOfPage
        }

        /// <summary>
        /// Null until InitConfigNodePage; Uninitialize checks for that.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        private IConfigGroupPage configGroupPage;

        // note that currCustomGroup is just a reference object
        private CustomGroup curCustomGroup = null;

        /// <summary>
        /// The child page loaded last, which UnloadActivedPage unloads before the next load and on
        /// navigation or selection changes.
        /// </summary>
        private System.Windows.Forms.Control activedPage;
        private TabPages activedPageType;

        /// <summary>
        /// Holds the tab pages captured after InitializeComponent, giving both the index-to-enum
        /// mapping and the list that disposal walks.
        /// </summary>
        private System.Collections.Generic.List<XtraTabPage> tabPageAll = new System.Collections.Generic.List<XtraTabPage>();

        /// <summary>
        /// Distance from control left border to tab left edge
        /// </summary>
        private int gapTabLeft;
        /// <summary>
        /// Distance from control top border to tab top edge
        /// </summary>
        private int gabTabTop; // tab top
        /// <summary>
        /// Distance from control bottom border to tab bottom edge
        /// </summary>
        private int gapTabBottom;
        /// <summary>
        /// Distance from control right border to tab right edge
        /// </summary>
        private int gapTabRight;

        public PageCustomGroupSettings()
        {
            InitializeComponent();

            foreach (XtraTabPage tabChild in this.tabControl.TabPages)
                tabPageAll.Add(tabChild);

            // PageClientBounds is in tabControl's coordinates, so it is taken to screen and back
            // to this control's coordinates to get the tab area's offsets from this control's
            // edges.
            System.Drawing.Rectangle rectTabPage = RectangleToClient(tabControl.RectangleToScreen(tabControl.PageClientBounds));

            // tab margin
            gapTabLeft = rectTabPage.Left;
            gabTabTop = rectTabPage.Top;
            // Right and bottom gaps use this control's size at construction; for a 757x688 control
            // with the tab area spanning (10,60) to (740,680), the gaps are left 10, top 60, right
            // 17, bottom 8.
            gapTabRight = this.Width - rectTabPage.Right;
            gapTabBottom = this.Height - rectTabPage.Bottom;
        }
        #region Helper

        protected PmodConfigManager ConfigManager
        {
            get { return this.pmodConfigManager; }
        }

        /// <summary>
        /// Unloads the current child first, then loads the one for the selected tab and sizes the
        /// scroll area for it.
        /// </summary>
        private void SelectedTabPageLoadData()
        {
            UnloadActivedPage();
            this.activedPageType = (PageCustomGroupSettings.TabPages)(tabPageAll.IndexOf(this.tabControl.SelectedTabPage));
            switch (this.activedPageType)
            {
                case TabPages.PageGeneral:
                    // When reached through LoadData, curCustomGroup is non-null, since LoadData
                    // returns early otherwise.
                    this.pageNewCustomGroup.LoadData(this.pmodConfigManager, this.curCustomGroup);
                    this.activedPage = this.pageNewCustomGroup;
                    break;

            }
            // A zero minimum in either axis gives zero there, so no scrolling is forced on that
            // axis; a child minimum width of 600 with gaps 10 and 17 gives 627.
            this.xtraScrollableControl1.AutoScrollMinSize = new System.Drawing.Size(
                (activedPage.MinimumSize.Width > 0) ? activedPage.MinimumSize.Width + gapTabLeft + gapTabRight : 0,
                (activedPage.MinimumSize.Height > 0) ? activedPage.MinimumSize.Height + gabTabTop + gapTabBottom : 0
            );
        }

        private void RearrangeTabPage()
        {
        }

        /// <summary>
        /// Sets ControlDisposing before the tab pages are disposed, so any tab, navigation or
        /// selection event raised from then on returns early.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
            if (disposing)
            {
                foreach (XtraTabPage tabChild in tabPageAll)
                    tabChild.Dispose();
                tabPageAll.Clear();
            }

            // Runs whether or not disposing is true, so the handlers are removed on both paths.
            Uninitialize();
        }

        /// <summary>
        /// The null checks cover a page disposed before InitConfigNodePage ever ran.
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

        private void UnloadActivedPage()
        {
            // Child pages that do not implement IUnloadable are left as they are.
            if (this.activedPage != null && this.activedPage is IUnloadable)
            {
                ((IUnloadable)this.activedPage).UnloadData();
            }
        }
        #endregion

        #region IConfigNodePage interface
        /// <summary>
        /// Both arguments are dereferenced here, so neither may be null; call this before LoadData
        /// so the child page receives the model.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            this.pmodConfigManager = pmodConfMng;
            this.configGroupPage = groupPage;

            this.ConfigManager.NavGroupSelected += new Teldalia.Client.Shared.NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            this.configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
        }

        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            // Any object that is not a CustomGroup clears curCustomGroup and returns, leaving the
            // title and the loaded child unchanged.
            this.curCustomGroup = dataObject as CustomGroup;

            if (this.curCustomGroup == null)
                return;

            this.pageConfigTop1.Title = this.curCustomGroup.DisplayText;

            SelectedTabPageLoadData();
        }

        #endregion

        #region Designer event

        private void tabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (this.ControlDisposing)
                return;
            SelectedTabPageLoadData();
        }
        #endregion

        #region Event handling

        /// <summary>
        /// Unloads the child whenever another navigation group is chosen; selecting
        /// SystemOrganization keeps its data loaded.
        /// </summary>
        void ConfigManager_NavGroupSelected(Teldalia.Client.Shared.ConfigManagerNavGroup newNavGroup)
        {
            if (this.ControlDisposing)
                return;
            if (newNavGroup != Teldalia.Client.Shared.ConfigManagerNavGroup.SystemOrganization)
            {
                this.UnloadActivedPage();
            }
        }

        private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
        {
            if (this.ControlDisposing)
                return;

            this.UnloadActivedPage();
        }

        #endregion
        #region Dispose

        /// <summary>
        /// BeforeDisposeComponents runs first so the flag is set and the handlers are detached
        /// before components and the base control are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
