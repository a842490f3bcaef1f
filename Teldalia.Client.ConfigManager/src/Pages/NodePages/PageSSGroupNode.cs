/*
 * Shows a storage server group in the config tree, with one card per storage server on the first
 * tab and the device list on the second. InitConfigNodePage must run first, because every load
 * reads the PmodConfigManager it stores. LoadData then picks a layout. When ShowServerInformation
 * is false or there are no servers, the device page is moved over the hidden tab control;
 * otherwise the tabs are shown and only the selected one is loaded. Server cards are built once by
 * LoadServersInfo and rebuilt only by the reload button, while each tab switch runs LoadData
 * again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Teldalia.Client.Shared.Forms;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.ConfigManager;

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    /// <summary>
    /// Config tree page for a storage server group: server cards on one tab, devices on the other.
    /// </summary>
    public class PageSSGroupNode : ConfigPageBase, IConfigNodePage
    {
        /// <summary>
        /// The values follow the order of the tab pages added in InitializeComponent: ServersInfo
        /// is 0 and DevicesInfo is 1. LoadData casts one to int and compares it with
        /// SelectedTabPageIndex, so reordering either side changes which tab loads what.
        /// </summary>
        private enum TabType
        {
            ServersInfo,
            DevicesInfo
        }

        /// <summary>
        /// Set only in InitConfigNodePage. Nothing here checks it for null before it is
        /// dereferenced.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        private IConfigGroupPage configGroupPage;
        /// <summary>
        /// Starts true, so the tabbed layout is used unless a caller turns it off before loading.
        /// </summary>
        private bool showServerInformation = true;

        public PageSSGroupNode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hidden from the designer and its serialization. The value is read only in LoadData, so a
        /// change takes effect on the next load.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool ShowServerInformation
        {
            get { return showServerInformation; }
            set
            {
                if (showServerInformation == value) return;
                showServerInformation = value;
            }
        }

        private void LoadData()
        {
            // The waiting form is closed in the finally block, so an exception from the device
            // page still closes it.
            System.Windows.Forms.Form f = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress,
                ConfigManager.Properties.Resources.PleaseWaiting,
                ConfigManager.Properties.Resources.LoadingStep_LoadDataFromServer);

            try
            {
                // For example, with ShowServerInformation true and zero servers in the data model,
                // the count check alone picks devices-only mode.
                if (showServerInformation == false
                    || pmodConfigManager.DataModel.StorageServers.Count <= 0)
                {
                    // Devices-only mode: the device page is moved out of its tab onto this page and
                    // laid over the tab control's spot, and the tab control is hidden. A later load in
                    // the other mode moves it back and shows the tabs again.
                    pageDeviceInformations1.Parent = this;
                    pageDeviceInformations1.LoadData(pmodConfigManager);
                    pageDeviceInformations1.BringToFront();
                    pageDeviceInformations1.Location = xtraTabControlInfo.Location;
                    pageDeviceInformations1.Size = xtraTabControlInfo.Size;
                    xtraTabControlInfo.Visible = false;
                }
                else
                {
                    // The device page was moved out only if devices-only mode ran earlier.
                    // ApplyResources restores the layout it has in the designer resources, which
                    // devices-only mode overwrote with the tab control's Location and Size.
                    if (pageDeviceInformations1.Parent != xtraTabPageDevicesInfo)
                    {
                        pageDeviceInformations1.Parent = xtraTabPageDevicesInfo;
                        new ComponentResourceManager(typeof(PageSSGroupNode)).ApplyResources(pageDeviceInformations1, "pageDeviceInformations1");
                    }
                    xtraTabControlInfo.Visible = true;
                    // Only the selected tab is filled. The other tab is loaded when the user
                    // switches to it, through SelectedPageChanged.
                    if (xtraTabControlInfo.SelectedTabPageIndex == (int)TabType.DevicesInfo)
                        this.pageDeviceInformations1.LoadData(pmodConfigManager);
                    else
                        LoadServersInfo(false);
                }
            }
            finally
            {
                WaitingFormCreater.Close(f);
            }
        }

        private void LoadServersInfo(bool reload)
        {
            // Cards are built once and kept. A tab switch never rebuilds them while any card
            // exists; only the reload button passes true to force a rebuild.
            if (reload == false && flowLayoutPanel1.Controls.Count > 0)
                return;
            // Hiding the panel while cards are cleared and added keeps it from showing each card
            // as it arrives. It is made visible again after the try block, even when loading
            // fails.
            flowLayoutPanel1.Visible = false;
            // Disposing a control removes it from its parent's Controls collection, so index 0
            // always holds the next card and the loop ends once the panel is empty.
            while (flowLayoutPanel1.Controls.Count > 0)
                flowLayoutPanel1.Controls[0].Dispose();
            try
            {
                // Cards appear in the server list sorted by DisplayText.
                SortedBindingList<StorageServer> ssList = pmodConfigManager.DataModel.StorageServers.Sort("DisplayText");
                foreach (StorageServer ss in ssList)
                {
                    Teldalia.Client.Shared.Pages.PageServerInformation pageSSInfo = new Teldalia.Client.Shared.Pages.PageServerInformation();
                    // Each card gets its own ServerLocalInformation built from that server's
                    // StorageServerInfo, and the device count is set on it before the card loads.
                    ServerLocalInformation ssInfo = ServerLocalInformation.GetServerInformation(ss.StorageServerInfo);
                    // The cast needs the data model to be a TeldaliaDataStore; otherwise it throws
                    // and is caught below.
                    ssInfo.SetDeviceCount(ss, (Teldalia.Common.Data.TeldaliaDataStore)pmodConfigManager.DataModel);
                    pageSSInfo.LoadData(ss, ssInfo);
                    flowLayoutPanel1.Controls.Add(pageSSInfo);
                }
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e, LogType.Error);
            }
            flowLayoutPanel1.Visible = true;
            // The not-registered notice shows only when no card was added. That covers an empty
            // server list and a failure on the first server.
            groupBoxNotRegister.Visible = (flowLayoutPanel1.Controls.Count == 0);
        }

        /// <summary>
        /// Called first in Dispose, before the designer components are released. Its body is empty.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
        }

        #region IConfigNodePage Members

        /// <summary>
        /// Both values are stored. configGroupPage is not read anywhere else in this class.
        /// </summary>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
        {
            this.pmodConfigManager = pmodConfMng;
            this.configGroupPage = groupPage;
        }

        /// <summary>
        /// nodeType and dataObject are ignored; everything comes from the PmodConfigManager given
        /// in InitConfigNodePage, which must be called first.
        /// </summary>
        public void LoadData(TeldaliaNodeType nodeType, object dataObject)
        {
            LoadData();
        }

        #endregion

        private void xtraTabControlInfo_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Each tab switch reloads that tab, but server cards are only built the first time.
            LoadData();
        }

        /// <summary>
        /// Forces the server cards to be rebuilt, whichever tab is selected. The device page is not
        /// reloaded here.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Form f = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress,
                ConfigManager.Properties.Resources.PleaseWaiting,
                ConfigManager.Properties.Resources.LoadingStep_LoadDataFromServer);

            this.LoadServersInfo(true);

            WaitingFormCreater.Close(f);
        }

        /// <summary>
        /// The hook runs first, then the designer container, then the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        /// <summary>
        /// Its parent changes at run time. It sits on xtraTabPageDevicesInfo in the tabbed layout
        /// and on this page in devices-only mode.
        /// </summary>
        private Client.ConfigManager.Pages.ComponentPages.PageDeviceInformations pageDeviceInformations1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlInfo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageServersInfo;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDevicesInfo;
        /// <summary>
        /// Holds the server cards. LoadServersInfo treats a non-zero control count as meaning the
        /// cards are already built.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnReload;
        /// <summary>
        /// Shown only when the panel ends up with no cards.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox groupBoxNotRegister;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSSGroupNode));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.pageDeviceInformations1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDeviceInformations();
            this.xtraTabControlInfo = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageServersInfo = new DevExpress.XtraTab.XtraTabPage();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxNotRegister = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReload = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageDevicesInfo = new DevExpress.XtraTab.XtraTabPage();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlInfo)).BeginInit();
            this.xtraTabControlInfo.SuspendLayout();
            this.xtraTabPageServersInfo.SuspendLayout();
            this.groupBoxNotRegister.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xtraTabPageDevicesInfo.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageConfigTop1
            // 
            this.pageConfigTop1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageConfigTop1.Appearance.BackColor")));
            this.pageConfigTop1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageConfigTop1.Appearance.Font")));
            this.pageConfigTop1.Appearance.Options.UseBackColor = true;
            this.pageConfigTop1.Appearance.Options.UseFont = true;
            this.pageConfigTop1.Appearance.Options.UseTextOptions = true;
            this.pageConfigTop1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.pageConfigTop1, "pageConfigTop1");
            this.pageConfigTop1.Name = "pageConfigTop1";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // pageDeviceInformations1
            // 
            resources.ApplyResources(this.pageDeviceInformations1, "pageDeviceInformations1");
            this.pageDeviceInformations1.Appearance.Options.UseFont = true;
            this.pageDeviceInformations1.Name = "pageDeviceInformations1";
            // 
            // xtraTabControlInfo
            // 
            resources.ApplyResources(this.xtraTabControlInfo, "xtraTabControlInfo");
            this.xtraTabControlInfo.Name = "xtraTabControlInfo";
            this.xtraTabControlInfo.SelectedTabPage = this.xtraTabPageServersInfo;
            this.xtraTabControlInfo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageServersInfo,
            this.xtraTabPageDevicesInfo});
            this.xtraTabControlInfo.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlInfo_SelectedPageChanged);
            // 
            // xtraTabPageServersInfo
            // 
            this.xtraTabPageServersInfo.Controls.Add(this.flowLayoutPanel1);
            this.xtraTabPageServersInfo.Controls.Add(this.groupBoxNotRegister);
            this.xtraTabPageServersInfo.Controls.Add(this.panel1);
            this.xtraTabPageServersInfo.Name = "xtraTabPageServersInfo";
            resources.ApplyResources(this.xtraTabPageServersInfo, "xtraTabPageServersInfo");
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // groupBoxNotRegister
            // 
            this.groupBoxNotRegister.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(147)))), ((int)(((byte)(231)))));
            this.groupBoxNotRegister.BackgroundGradientColor = System.Drawing.Color.White;
            this.groupBoxNotRegister.BackgroundGradientMode = Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.groupBoxNotRegister.BorderColor = System.Drawing.Color.White;
            this.groupBoxNotRegister.BorderThickness = 1F;
            this.groupBoxNotRegister.Controls.Add(this.labelControlTitle);
            this.groupBoxNotRegister.CustomGroupBoxColor = System.Drawing.Color.Black;
            this.groupBoxNotRegister.DisabledForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.groupBoxNotRegister, "groupBoxNotRegister");
            this.groupBoxNotRegister.FixTopPositionOfBody = false;
            this.groupBoxNotRegister.GroupImage = null;
            this.groupBoxNotRegister.Name = "groupBoxNotRegister";
            this.groupBoxNotRegister.PaintGroupBox = false;
            this.groupBoxNotRegister.RoundCorners = 5;
            this.groupBoxNotRegister.ShadowColor = System.Drawing.Color.Transparent;
            this.groupBoxNotRegister.ShadowControl = true;
            this.groupBoxNotRegister.ShadowThickness = 3;
            this.groupBoxNotRegister.ShowTitleGroupBox = false;
            this.groupBoxNotRegister.ShowTitleGroupBoxBackground = true;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.groupBoxNotRegister.TitleStringFormat = stringFormat1;
            this.groupBoxNotRegister.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlTitle.Appearance.Font")));
            this.labelControlTitle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlTitle.Appearance.ForeColor")));
            this.labelControlTitle.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.labelControlTitle.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelControlTitle.LineVisible = true;
            resources.ApplyResources(this.labelControlTitle, "labelControlTitle");
            this.labelControlTitle.Name = "labelControlTitle";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnReload);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnReload
            // 
            resources.ApplyResources(this.btnReload, "btnReload");
            this.btnReload.Image = ((System.Drawing.Image)(resources.GetObject("btnReload.Image")));
            this.btnReload.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnReload.Name = "btnReload";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // xtraTabPageDevicesInfo
            // 
            this.xtraTabPageDevicesInfo.Controls.Add(this.pageDeviceInformations1);
            this.xtraTabPageDevicesInfo.Name = "xtraTabPageDevicesInfo";
            resources.ApplyResources(this.xtraTabPageDevicesInfo, "xtraTabPageDevicesInfo");
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
            this.xtraScrollableControl1.Controls.Add(this.xtraTabControlInfo);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageSSGroupNode
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "PageSSGroupNode";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlInfo)).EndInit();
            this.xtraTabControlInfo.ResumeLayout(false);
            this.xtraTabPageServersInfo.ResumeLayout(false);
            this.groupBoxNotRegister.ResumeLayout(false);
            this.groupBoxNotRegister.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.xtraTabPageDevicesInfo.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Explicit implementation that forwards to Control.Visible, so code that holds only the
        /// IConfigNodePage reference shows or hides this page itself.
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
    }
}
