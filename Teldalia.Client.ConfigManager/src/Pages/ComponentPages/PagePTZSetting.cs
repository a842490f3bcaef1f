/*
 * Shows the PTZ settings of one camera as a set of tabs, each filled on demand by a child setup
 * page. LoadData stores the model and device, rebuilds the visible tabs from the device model's
 * capability counts when the device changes, opens the PTZ dock panel and loads the selected tab.
 * Changing tab unloads the previous child page and loads the new one. The enum order, the
 * designer's AddRange order and the tabPageAll snapshot must stay aligned, because a tab's type is
 * found by its position in that snapshot. UnloadData and disposal close the PTZ dock panel again.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel;
using System.ComponentModel;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// 指定的摄像机的预置位，预置位巡航，菜单巡航，模式巡航，自动扫描，其他巡航
    /// </summary>
    public class PagePTZSetting :  ConfigPageBase, IConfigPage, IUnloadable
    {
        /// <summary>
        /// Values are used as positions in tabPageAll, so their order must match the order in which
        /// InitializeComponent adds the pages; e.g. PageSoftwareTours is 5 and maps to
        /// tabPageSWPresetTours.
        /// </summary>
        private enum TabPages
        {
            PagePresets,
            PagePresetTours,
            PagePatternTours,
            PageSwings,
            PageOtherTours,
            PageSoftwareTours,
            PageTours
        }

        /// <summary>
        /// Full set of tab pages in designer order; it keeps pages that RearrangeTabPage removes
        /// from the control, so they can be added back and are still disposed in
        /// BeforeDisposeComponents.
        /// </summary>
        private List<DevExpress.XtraTab.XtraTabPage> tabPageAll = new List<DevExpress.XtraTab.XtraTabPage>();
        /// <summary>
        /// One child setup control per tab type, created on first selection and then reused; the
        /// four hardware-tour tabs each get their own PageHWTours instance because the key is the
        /// tab type.
        /// </summary>
        private Dictionary<TabPages, Control> dicTabSetupPages = new Dictionary<TabPages, Control>();
        private PmodConfigManager pmodConfigManager;
        private Device curDevice;

        protected PmodConfigManager ConfigManager
        {
            get
            {
                return this.pmodConfigManager;
            }
        }

        protected Device SelectedDevice
        {
            get
            {
                return this.curDevice;
            }
        }

        public PagePTZSetting()
        {
            InitializeComponent();

            // Taken right after InitializeComponent, while every page is still in the control, so
            // each index here equals its enum value.
            foreach (DevExpress.XtraTab.XtraTabPage tabPage in this.tabControlPTZ.TabPages)
            {
                this.tabPageAll.Add(tabPage);
            }
        }


        /// <summary>
        /// Sets ControlDisposing first so tabControlPTZ_SelectedPageChanged stops loading data
        /// while pages go away. Pages are disposed from tabPageAll rather than from the control,
        /// which also covers pages currently removed from it. The PTZ dock panel is hidden whether
        /// or not disposing is true.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            ControlDisposing = disposing;

            if (disposing)
            {
                foreach (DevExpress.XtraTab.XtraTabPage tabPage in this.tabPageAll)
                {
                    tabPage.Dispose();
                }
                this.tabPageAll.Clear();
            }

            this.Uninitialize();
        }

        private void Uninitialize()
        {
            // ConfigManager stays null until the first LoadData, so a page that was never loaded
            // sends no command.
            if (this.ConfigManager != null)
                this.ConfigManager.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.PTZ, false));
        }

        /// <summary>
        /// Returns the cached control for pageType, or creates one, docks it to fill parentTabPage
        /// and caches it. Callers must use the same T for a given pageType, since the cached value
        /// is cast with as and would come back null for another type.
        /// </summary>
        private T GetSetupPage<T>(DevExpress.XtraTab.XtraTabPage parentTabPage, TabPages pageType) where T : Control, new()
        {
            if (this.dicTabSetupPages.ContainsKey(pageType))
            {
                return this.dicTabSetupPages[pageType] as T;
            }
            else
            {
                T page = new T();
                parentTabPage.Controls.Add(page);
                page.Dock = DockStyle.Fill;
                this.dicTabSetupPages.Add(pageType, page);
                return page;
            }
        }

        private Control activedPage = null;
        /// <summary>
        /// Lets the child shown last release its data before another tab is loaded; the is test
        /// also rules out null.
        /// </summary>
        private void UnloadActivedPage()
        {
            if (this.activedPage != null && this.activedPage is IUnloadable)
            {
                (this.activedPage as IUnloadable).UnloadData();
            }
        }

        private void SelectedTabPageLoadData()
        {
            this.UnloadActivedPage();

            //Find type by index.
            TabPages tabPageType = (TabPages)this.tabPageAll.IndexOf(this.tabControlPTZ.SelectedTabPage);

            // IndexOf searches tabPageAll, not the control's current pages, so removed tabs do not
            // shift the mapping; e.g. with presets removed, the preset-tour tab is still index 1.
            // If no page is selected the result is -1, no case matches and nothing is loaded.
            switch (tabPageType)
            {
                case TabPages.PagePresets:

                    PageCameraItems pageCameraItems = this.GetSetupPage<PageCameraItems>(this.tabControlPTZ.SelectedTabPage, tabPageType);
                    pageCameraItems.LoadData(this.pmodConfigManager, this.curDevice, CameraItemType.Preset);
                    this.activedPage = pageCameraItems;

                    break;

                case TabPages.PagePresetTours:

                    PageHWTours pagePresetTours = this.GetSetupPage<PageHWTours>(this.tabControlPTZ.SelectedTabPage, tabPageType);
                    pagePresetTours.LoadData(this.pmodConfigManager, this.curDevice, TourType.Hardware);
                    this.activedPage = pagePresetTours;

                    break;

                case TabPages.PagePatternTours:

                    PageHWTours pagePatternTours = this.GetSetupPage<PageHWTours>(this.tabControlPTZ.SelectedTabPage, tabPageType);
                    pagePatternTours.LoadData(this.pmodConfigManager, this.curDevice, TourType.Pattern);
                    this.activedPage = pagePatternTours;

                    break;

                case TabPages.PageSwings:

                    PageHWTours pageSwings = this.GetSetupPage<PageHWTours>(this.tabControlPTZ.SelectedTabPage, tabPageType);
                    pageSwings.LoadData(this.pmodConfigManager, this.curDevice, TourType.Swing);
                    this.activedPage = pageSwings;

                    break;

                case TabPages.PageOtherTours:

                    PageHWTours pageOtherTours = this.GetSetupPage<PageHWTours>(this.tabControlPTZ.SelectedTabPage, tabPageType);
                    pageOtherTours.LoadData(this.pmodConfigManager, this.curDevice, TourType.Other);
                    this.activedPage = pageOtherTours;

                    break;

                case TabPages.PageSoftwareTours:

                    PageSWTours pageSoftTours = this.GetSetupPage<PageSWTours>(this.tabControlPTZ.SelectedTabPage, tabPageType);
                    pageSoftTours.LoadData(this.pmodConfigManager, this.curDevice, TourType.Software);
                    this.activedPage = pageSoftTours;

                    break;

                case TabPages.PageTours:

                    // The combined tours tab is the only one loaded without a TourType, and
                    // RearrangeTabPage never removes it.
                    PageTours pageTours = this.GetSetupPage<PageTours>(this.tabControlPTZ.SelectedTabPage, tabPageType);
                    pageTours.LoadData(this.pmodConfigManager, this.curDevice);
                    this.activedPage = pageTours;

                    break;
            }
        }

        private void RearrangeTabPage(Device device)
        {
            // The handler is detached while pages are cleared and re-added so these selection
            // changes do not run SelectedTabPageLoadData on a half-built tab set; it is attached
            // again at the end.
            this.tabControlPTZ.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(tabControlPTZ_SelectedPageChanged);
            this.tabControlPTZ.BeginUpdate();
            // All pages are restored first, so pages removed for the previous device come back
            // before filtering for this one.
            this.tabControlPTZ.TabPages.Clear();
            foreach (DevExpress.XtraTab.XtraTabPage tabPage in this.tabPageAll)
            {
                this.tabControlPTZ.TabPages.Add(tabPage);
            }

            NetworkDeviceModel networkDeviceModel = null;
            // Capability counts come from the device's own network model for IP devices and from
            // the parent device's model otherwise.
            if (device.IsIPDevice)
            {
                networkDeviceModel = device.NetworkDeviceModel;
            }
            else
            {
                networkDeviceModel = device.ParentDevice.NetworkDeviceModel;
            }
            // A count of zero or less removes the matching tab; a device without presets also
            // loses the software tours tab.
            if (networkDeviceModel.MaxPresetCount <= 0)
            {
                this.tabControlPTZ.TabPages.Remove(this.tabPageAll[(int)TabPages.PagePresets]);
                this.tabControlPTZ.TabPages.Remove(this.tabPageAll[(int)TabPages.PageSoftwareTours]);
            }
            if (networkDeviceModel.MaxPresetTourCount <= 0)
            {
                this.tabControlPTZ.TabPages.Remove(this.tabPageAll[(int)TabPages.PagePresetTours]);
            }
            if (networkDeviceModel.MaxPatternTourCount <= 0)
            {
                this.tabControlPTZ.TabPages.Remove(this.tabPageAll[(int)TabPages.PagePatternTours]);
            }
            if (networkDeviceModel.MaxSwingCount <= 0)
            {
                this.tabControlPTZ.TabPages.Remove(this.tabPageAll[(int)TabPages.PageSwings]);
            }
            if (networkDeviceModel.MaxOtherTourCount <= 0)
            {
                this.tabControlPTZ.TabPages.Remove(this.tabPageAll[(int)TabPages.PageOtherTours]);
            }
            this.tabControlPTZ.EndUpdate();
            this.tabControlPTZ.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControlPTZ_SelectedPageChanged);
        }


        #region IConfigPage 成员

        /// <summary>
        /// 加载指定的摄像机。
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            this.pmodConfigManager = model;

            // Tabs are rebuilt only when a different Device reference arrives; loading the same
            // device again keeps the current tab set and selection.
            if (this.curDevice != device)
            {
                RearrangeTabPage(device);
            }

            // Stored before SelectedTabPageLoadData, which passes curDevice to the child page.
            this.curDevice = device;

            //Show the PTZ panel
            this.ConfigManager.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel,
                new ShowDockPanelEventArgs(ClientDockPanelType.PTZ, true, device));

            // Reloads the selected tab even when the device is unchanged, so its child page gets
            // fresh data.
            this.SelectedTabPageLoadData();
        }

        #endregion

        #region IUnloadable 成员

        /// <summary>
        /// Only closes the PTZ dock panel; the active child page keeps its data until another tab
        /// is loaded.
        /// </summary>
        public void UnloadData()
        {
            this.Uninitialize();
        }

        #endregion


        private void tabControlPTZ_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Skips loading when the selection changes because pages are being disposed.
            if (this.ControlDisposing)
            {
                return;
            }

            this.SelectedTabPageLoadData();
        }

        protected override void Dispose(bool disposing)
        {
            // Called first so ControlDisposing is set before disposing any page can change the
            // selection.
            this.BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabPage tabPageSWPresetTours;
        private DevExpress.XtraTab.XtraTabPage tabPageOtherTours;
        private DevExpress.XtraTab.XtraTabPage tabPageSwings;
        private DevExpress.XtraTab.XtraTabPage tabPagePatternTours;
        private DevExpress.XtraTab.XtraTabPage tabPagePresetTours;
        private DevExpress.XtraTab.XtraTabPage tabPagePresets;
        private DevExpress.XtraTab.XtraTabControl tabControlPTZ;
        private DevExpress.XtraTab.XtraTabPage tabPageTours;

        /// <summary>
        /// Adds the pages in the order the TabPages enum expects and selects the presets tab; it
        /// also wires the SelectedPageChanged handler that RearrangeTabPage detaches and
        /// reattaches.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagePTZSetting));
            this.tabPageSWPresetTours = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageOtherTours = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageSwings = new DevExpress.XtraTab.XtraTabPage();
            this.tabPagePatternTours = new DevExpress.XtraTab.XtraTabPage();
            this.tabPagePresetTours = new DevExpress.XtraTab.XtraTabPage();
            this.tabPagePresets = new DevExpress.XtraTab.XtraTabPage();
            this.tabControlPTZ = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageTours = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPTZ)).BeginInit();
            this.tabControlPTZ.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageSWPresetTours
            // 
            this.tabPageSWPresetTours.Name = "tabPageSWPresetTours";
            this.tabPageSWPresetTours.PageVisible = false;
            resources.ApplyResources(this.tabPageSWPresetTours, "tabPageSWPresetTours");
            // 
            // tabPageOtherTours
            // 
            this.tabPageOtherTours.Name = "tabPageOtherTours";
            this.tabPageOtherTours.PageVisible = false;
            resources.ApplyResources(this.tabPageOtherTours, "tabPageOtherTours");
            // 
            // tabPageSwings
            // 
            this.tabPageSwings.Name = "tabPageSwings";
            this.tabPageSwings.PageVisible = false;
            resources.ApplyResources(this.tabPageSwings, "tabPageSwings");
            // 
            // tabPagePatternTours
            // 
            this.tabPagePatternTours.Name = "tabPagePatternTours";
            this.tabPagePatternTours.PageVisible = false;
            resources.ApplyResources(this.tabPagePatternTours, "tabPagePatternTours");
            // 
            // tabPagePresetTours
            // 
            this.tabPagePresetTours.Name = "tabPagePresetTours";
            this.tabPagePresetTours.PageVisible = false;
            resources.ApplyResources(this.tabPagePresetTours, "tabPagePresetTours");
            // 
            // tabPagePresets
            // 
            this.tabPagePresets.Name = "tabPagePresets";
            resources.ApplyResources(this.tabPagePresets, "tabPagePresets");
            // 
            // tabControlPTZ
            // 
            this.tabControlPTZ.Appearance.Options.UseFont = true;
            this.tabControlPTZ.AppearancePage.Header.Options.UseFont = true;
            this.tabControlPTZ.AppearancePage.HeaderActive.Options.UseFont = true;
            this.tabControlPTZ.AppearancePage.HeaderDisabled.Options.UseFont = true;
            this.tabControlPTZ.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.tabControlPTZ.AppearancePage.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.tabControlPTZ, "tabControlPTZ");
            this.tabControlPTZ.Name = "tabControlPTZ";
            this.tabControlPTZ.SelectedTabPage = this.tabPagePresets;
            this.tabControlPTZ.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPagePresets,
            this.tabPagePresetTours,
            this.tabPagePatternTours,
            this.tabPageSwings,
            this.tabPageOtherTours,
            this.tabPageSWPresetTours,
            this.tabPageTours});
            this.tabControlPTZ.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControlPTZ_SelectedPageChanged);
            // 
            // tabPageTours
            // 
            this.tabPageTours.Name = "tabPageTours";
            resources.ApplyResources(this.tabPageTours, "tabPageTours");
            // 
            // PagePTZSetting
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControlPTZ);
            this.MinimumSize = new System.Drawing.Size(729, 481);
            this.Name = "PagePTZSetting";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPTZ)).EndInit();
            this.tabControlPTZ.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion


    }
}
