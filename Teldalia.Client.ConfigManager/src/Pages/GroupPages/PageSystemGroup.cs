/*
 * Shows a navigation bar of system-setting links and opens the settings page for whichever link is
 * selected. LoadData must run first: it stores the config manager and node-page container, then
 * shows or hides four links from system settings and license data. It then selects the first
 * visible link with the change handler detached and opens that link's page directly. Each later
 * link change goes through OnItemSelected, which maps the link's position to a node type,
 * publishes it through SelectedObject and SelectedObjectChanged, and loads and shows the matching
 * node page.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Forms;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Client.ConfigManager.Pages;

using Common = Teldalia.Client.Shared;
using Teldalia.Client.ConfigManager.Pages.NodePages;
using Teldalia.Client.ConfigManager.Properties;

#endregion

namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    public partial class PageSystemGroup : ConfigGroupPageBase, IConfigGroupPage
    {

        #region Constructor
        public PageSystemGroup()
        {
            InitializeComponent();
            // These four links stay hidden until LoadData decides from server data whether to show
            // them; Export, OSD properties and event type are always visible.
            navBarSMTP.Visible          = false;
            navBarSystemSettings.Visible= false;
            navBarLicense.Visible       = false;
            navBarAlarmResources.Visible= false;
        }
        #endregion

        #region Properties

        private object selectedObject;

        /// <summary>
        /// Throws NullReferenceException before LoadData has assigned pmodConfigManager.
        /// </summary>
        private DataModel DataModel
        {
            get { return pmodConfigManager.DataModel; }
        }

        private PmodConfigManager pmodConfigManager;
        private PmodConfigManager ConfigManager
        {
            get { return pmodConfigManager; }
        }
        #endregion

        #region IConfigGroupPage Members

        public event EventHandler SelectedObjectChanged;

        /// <summary>
        /// The setter raises SelectedObjectChanged only when the new value differs from the stored
        /// one by object equality.
        /// </summary>
        public object SelectedObject
        {
            get
            {
                return this.selectedObject;
            }
            protected set
            {
                if (this.selectedObject == value) return;
                this.selectedObject = value;
                this.OnSelectedObjectChanged();
            }
        }


        /// <summary>
        /// Becomes true once LoadData has assigned the config manager.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return ConfigManager != null;
            }
        }

        private void OnSelectedObjectChanged()
        {
            if (this.SelectedObjectChanged == null)
                return;
            this.SelectedObjectChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Each value is the link's position in navBarGroup1.ItemLinks as the designer adds them,
        /// so reordering those links means reordering this enum too.
        /// </summary>
        enum LinkedItemIndex
        {
            SMTPSetting = 0,
            Export = 1,
            AlarmResources = 2,
            OSDProperties = 3,
            EventTypeSetting = 4,
            GlobalSystemSettings = 5,
            License = 6
        }

        /// <summary>
        /// The index comes from the full ItemLinks list, not the visible one, so hidden links do
        /// not shift numbering. For example, with SMTP hidden, Export is still index 1 and maps to
        /// ExportSetting.
        /// </summary>
        private void OnItemSelected(LinkedItemIndex item)
        {
            IConfigNodePage page = null;
            // Zero means no node type; any index outside the enum ends up here and opens no page.
            Common.Client.TeldaliaNodeType nodeType = 0;
            switch (item)
            {
                case LinkedItemIndex.Export:
                    nodeType = Common.Client.TeldaliaNodeType.ExportSetting;
                    break;
                case LinkedItemIndex.SMTPSetting:
                    nodeType = Common.Client.TeldaliaNodeType.SMTPSetting;
                    break;
                case LinkedItemIndex.AlarmResources:
                    nodeType = Common.Client.TeldaliaNodeType.AlarmResources;
                    break;
                case LinkedItemIndex.OSDProperties:
                    nodeType = Common.Client.TeldaliaNodeType.OSDProperties;
                    break;
                case LinkedItemIndex.EventTypeSetting:
                    nodeType = Common.Client.TeldaliaNodeType.EventTypeSetting;
                    break;
                case LinkedItemIndex.GlobalSystemSettings:
                    nodeType = Common.Client.TeldaliaNodeType.GlobalSystemSettings;
                    break;
                case LinkedItemIndex.License:
                    nodeType = Common.Client.TeldaliaNodeType.License;
                    break;
                default:
                    nodeType = 0;
                    break;
            }

            // Published before any page is looked up, so listeners learn the node type even when
            // no page is found.
            SelectedObject = nodeType;

            if (nodeType != 0)
            {
                // Asks for a PageSystemSettings page for this node type; a null result leaves the
                // current page in place.
                page = GetConfigNodePage<ConfigManager.Pages.NodePages.PageSystemSettings>(ConfigManager, nodeType, this);
            }

            if (page != null)
            {
                page.LoadData(nodeType, null);
                ShowNodePages(false, page);
                page.BringToFront();
            }
        }

        public void LoadData(PmodConfigManager pmodConfMng, Control container, ConfigManagerNavGroup group)
        {
            // Shown before the try block and closed after the catch, so it closes whether loading
            // succeeds or an exception is logged.
            Form waitingFrm = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress,
                Resources.PleaseWaiting, Resources.LoadingStep_LoadDataFromServer);

            try
            {
                this.pmodConfigManager = pmodConfMng;


                //1) Set Container
                if (container != null)
                    this.nodePageContainer = container;

                // 2) Hide SMTP Setting
                navBarSMTP.Visible = !pmodConfigManager.DataModel.SystemSettings.Config_HideSmtpSetting;

                // 3) Hide System Settings
                navBarSystemSettings.Visible = pmodConfigManager.DataModel.LicenseManager.CurrentCapacity.SSCount > 0;

                // 4) Hide Alarm Resources
                navBarAlarmResources.Visible = (pmodConfigManager.DataModel.SystemSettings.General_UseAlarmManager &&
                                               pmodConfigManager.DataModel.SystemSettings.Config_ShowAlarmResources);

                // 5) Hide License
                navBarLicense.Visible = pmodConfigManager.DataModel.SystemSettings.General_ProductTypeEnum == ProductTypeEnum.Dranetia || !this.pmodConfigManager.DataModel.LicenseManager.IsBundle;

                // 6) Select Event
                this.navBarControl1.SelectedLinkChanged -= new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(navBarControl1_SelectedLinkChanged);

                //6-1) Select Item
                navBarGroup1.SelectedLink = navBarGroup1.VisibleItemLinks[0];


                // The handler was detached while the first visible link was selected, so that
                // selection did not open a page. The handler is reattached here, and the explicit
                // OnItemSelected call that follows opens the page exactly once.
                this.navBarControl1.SelectedLinkChanged += new DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventHandler(navBarControl1_SelectedLinkChanged);
                // 7 Open Item
                OnItemSelected((LinkedItemIndex)navBarGroup1.ItemLinks.IndexOf(navBarGroup1.SelectedLink));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller gets no sign of failure.
                // An empty VisibleItemLinks, for instance, ends here with no page opened.
                LogWriter.WriteLogEntry(ex);
            }
            WaitingFormCreater.Close(waitingFrm);
        }


        public Control GetControlType()
        {
            return this;
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the control's own Show.
        /// </summary>
        void IConfigGroupPage.Show()
        {
            base.Show();
        }
        #endregion

        /// <summary>
        /// Maps the newly selected link to its position within its group's full link list.
        /// </summary>
        private void navBarControl1_SelectedLinkChanged(object sender, DevExpress.XtraNavBar.ViewInfo.NavBarSelectedLinkChangedEventArgs e)
        {
            OnItemSelected((LinkedItemIndex)e.Group.ItemLinks.IndexOf(e.Link));
        }

    }
}
