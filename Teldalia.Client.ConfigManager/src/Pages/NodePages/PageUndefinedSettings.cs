/*
 * Shows a page for a device type the program cannot handle, offering only a connection tab: the
 * parent-device tab when the device's ParentDeviceID is 0, the child-device tab otherwise.
 * InitConfigNodePage must run first to store the config manager and group page and hook their
 * events. LoadData then picks the tab, unloads the previously active page and loads the device
 * into the selected one. Navigation and group selection changes unload the active page, and
 * disposal releases both tab pages and unhooks the events.
 */
using System.Collections.Generic;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using System;
using DevExpress.XtraTab;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    public partial class PageUndefinedSettings : ConfigPageBase, IConfigNodePage
    {
        #region Fields
        private PmodConfigManager pmodConfigManager;
		private Device curDevice;
		private IConfigGroupPage configGroupPage;
		/// <summary>
		/// The page last loaded by LoadData; it is unloaded through IUnloadable before the next
		/// load and on selection changes.
		/// </summary>
		private System.Windows.Forms.Control activedPage;
        private TabPages activedPageType;
        /// <summary>
        /// Holds every designer-created tab page even while LoadData has removed it from
        /// tabControl; an index in this list maps to a TabPages value.
        /// </summary>
        private List<XtraTabPage> tabPageAll = new List<XtraTabPage>();

        /// <summary>
        /// Values must follow the order of pages in tabPageAll: PageConnection is 0 for
        /// tabParentDevice and PageChildConn is 1 for tabChildDevice.
        /// </summary>
        private enum TabPages
        {
            PageConnection,
            PageChildConn,
            CountOfPage
        }
        #endregion

        #region Construction and Destruction
        public PageUndefinedSettings()
        {
            this.InitializeComponent();
            // Taken before LoadData removes any page, so both pages stay reachable later.
            foreach (XtraTabPage page in this.tabControl.TabPages)
            {
                this.tabPageAll.Add(page);
            }
        }

        protected PmodConfigManager ConfigManager
        {
            get { return this.pmodConfigManager; }
        }

        /// <summary>
        /// Called from Dispose before the container is disposed; setting ControlDisposing first
        /// makes the event handlers return early during teardown.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;
			
			if(disposing)
			{
                // Dispose conditional created pages
                foreach (XtraTabPage page in this.tabPageAll)
                {
                    page.Dispose();
                }
                this.tabPageAll.Clear();
			}
			
			// Runs whether or not disposing is true, so the event subscriptions are removed in
			// both cases.
			this.Uninitialize();
		}
		
		private void Uninitialize()
		{
			// Both references stay null when InitConfigNodePage never ran.
			if(this.ConfigManager != null)
			{
				this.ConfigManager.NavGroupSelected -= this.ConfigManager_NavGroupSelected;
			}
			
			if(this.configGroupPage != null)
			{
				this.configGroupPage.SelectedObjectChanged -= this.configGroupPage_SelectedObjectChanged;
			}
		}

        private void UnloadActivedPage()
        {
            if (this.activedPage != null && this.activedPage is IUnloadable)
            {
                ((IUnloadable)this.activedPage).UnloadData();
            }
        }

		#endregion
		
		#region IConfigNodePage Members
		/// <summary>
		/// Must run before LoadData; calling it twice would subscribe each handler twice.
		/// </summary>
		public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
		{
			this.pmodConfigManager = pmodConfMng;
			this.configGroupPage = groupPage;
			
			this.ConfigManager.NavGroupSelected += this.ConfigManager_NavGroupSelected;
			this.configGroupPage.SelectedObjectChanged += this.configGroupPage_SelectedObjectChanged;
		}
		
		public void LoadData(TeldaliaNodeType nodeType, object dataObject)
		{
            // dataObject has to be a Device, since newDevice is dereferenced below.
            Device newDevice = dataObject as Device;
            // Tabs are kept only when the previous and new devices both have ParentDeviceID 0. For
            // example, old 0 and new 7 clears the tabs and shows only tabChildDevice, while old 0
            // and new 0 leaves the current tab in place.
            if (this.curDevice == null 
                || this.curDevice.ParentDeviceID != 0 
                || newDevice.ParentDeviceID != 0 
                || (this.curDevice.ParentDeviceID > 0 && newDevice.ParentDeviceID > 0))
            {
                this.tabControl.TabPages.Clear();
                if (newDevice.ParentDeviceID == 0)
                {
                    this.tabControl.TabPages.Add(this.tabParentDevice);
                }
                else
                {
                    this.tabControl.TabPages.Add(this.tabChildDevice);
                }
            }

			this.curDevice = newDevice;

			// The previous page's data is released before the current selection is loaded.
			this.UnloadActivedPage();
            // Maps the selected page to its enum: tabParentDevice gives 0 (PageConnection),
            // tabChildDevice gives 1; an index of -1 matches no case, so nothing is loaded.
            this.activedPageType = (TabPages)this.tabPageAll.IndexOf(this.tabControl.SelectedTabPage);

			switch(this.activedPageType)
			{
				case TabPages.PageConnection:
                    this.pageDeviceConnection.LoadData(this.pmodConfigManager, nodeType, this.curDevice);
                    this.activedPage = this.pageDeviceConnection;
					break;

                case TabPages.PageChildConn:
                    this.pageChildDeviceConnection.LoadData(this.pmodConfigManager, nodeType, this.curDevice);
                    this.activedPage = this.pageChildDeviceConnection;
					break;
			}
		}

		// Change the status when selected changed!
		private void ConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
		{
			if(this.ControlDisposing)
				return;
			
			// The default nav group value leaves the active page loaded.
			if(newNavGroup != default(ConfigManagerNavGroup))
			{
				this.UnloadActivedPage();
			}
		}
		
		// Configure Group selected changed...
		private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
		{
			if(this.ControlDisposing)
				return;
			
			this.UnloadActivedPage();
		}
		#endregion

        #region "For IConfigNodePage interface"
        /// <summary>
        /// Explicit implementation that forwards to the control's own Visible property.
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
