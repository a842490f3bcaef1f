/*
 * Hosts the system settings sub pages as designer tab pages and shows only the ones that fit the
 * selected navigation node. InitConfigNodePage stores the config manager and group page and
 * subscribes to their events, and it has to run before LoadData, which uses both. LoadData
 * rebuilds the visible tabs with RearrangeTabPage when the node type changes, then loads the
 * selected sub page through SelectedTabPageLoadData. That method and the event handlers share
 * activedPage and activedPageType, so the page being left is always unloaded first. On dispose,
 * ControlDisposing is set so the handlers stop working, every tab page is disposed and the events
 * are unsubscribed.
 */
#region = Using Directives =

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Teldalia.Client.PresentationModel.ConfigManager;

#endregion

namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    /// <summary>
    /// 系统设置界面。
    /// </summary>
    public class PageSystemSettings : ConfigPageBase, IConfigNodePage
    {
        #region --字段--

        #region -静态字段-

        /// <summary>
        /// Set only by InitConfigNodePage; until then it is null and both LoadData and the tab
        /// rebuild would fail on it.
        /// </summary>
        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// Starts as Undefined, so the first LoadData with any other node type always rebuilds the
        /// tabs.
        /// </summary>
        private Teldalia.Common.Client.TeldaliaNodeType curNodeType = Teldalia.Common.Client.TeldaliaNodeType.Undefined;
        /// <summary>
        /// Its SelectedObjectChanged event is handled here and is removed again in Uninitialize.
        /// </summary>
        private IConfigGroupPage configGroupPage;

        /// <summary>
        /// Holds the dataObject passed to the latest LoadData call.
        /// </summary>
        private object curObject;

        /// <summary>
        /// The sub page that last received LoadData; UnloadActivedPage calls UnloadData on it
        /// before another page is loaded.
        /// </summary>
        private Control activedPage;
        /// <summary>
        /// Index into tabPageAll cast to the enum. It defaults to PageSMTP (0) and can be -1 when
        /// the selected tab is not found in tabPageAll.
        /// </summary>
        private TabPages activedPageType;

        // 根据滚动框自动滚动重新调整的左、上、右，下的gab
        private int gabTabLeft;
        private int gabTabTop;
        private int gabTabRight;
        private int gabTabBottom;

        /// <summary>
        /// 所有的BasicTabPages并按照设置的Index的顺序排序好。
        /// </summary>
        private List<DevExpress.XtraTab.XtraTabPage> tabPageAll = new List<DevExpress.XtraTab.XtraTabPage>();

        /// <summary>
        /// 定义了系统设置页面中的各个子界面。
        /// </summary>
        private enum TabPages
        {
            /// <summary>
            /// SMTP 服务器设置
            /// </summary>
            PageSMTP,
            /// <summary>
            /// 导出设置
            /// </summary>
            PageExport,
            /// <summary>
            /// 警报资源
            /// </summary>
            PageAlarmResources,
            /// <summary>
            /// 页面覆盖第一层设置
            /// </summary>
            PageOSDProperties,
            /// <summary>
            /// 事件类型设置
            /// </summary>
            PageEventTypeSetting,
            /// <summary>
            /// 许可证设置
            /// </summary>
            PageLicenseSetting,
            /// <summary>
            /// VA许可证设置
            /// </summary>
            PageVALicenseSetting,
            /// <summary>
            /// 全局系统设置
            /// </summary>
            PageGlobalSystemSettings,
            /// <summary>
            /// 报警组织页面设置
            /// </summary>
            PageAlarmOrgGroupSettings
        }

        #endregion

        #region -非静态字段-

        #endregion

        #endregion

        #region --构造函数--

        /// <summary>
        /// 构造函数。
        /// </summary>
        public PageSystemSettings()
        {
            // Must run first: the loop below and the gap calculation read tabControlSettings,
            // which exists only after the designer code has run.
            this.InitializeComponent();

            // 添加所有的BasicTabPages

            //    与界面上布置顺序的TabPage顺序保持一致          
            foreach (DevExpress.XtraTab.XtraTabPage aTabPage in this.tabControlSettings.TabPages)
            {
                // The enum values are used as indexes into this list, so the designer's AddRange
                // order (SMTP, Export, AlarmResources, OSD, EventType, License, VALicense,
                // GlobalSystemSettings, AlarmOrgGroup) has to match the order of TabPages. This
                // list also keeps every page alive after it is removed from the control.
                tabPageAll.Add(aTabPage);
            }

            // 保存并计算SFxx用到的Gap
            {
                // Maps the tab control's page client area into this control's coordinates, so the
                // gaps are the space taken by the header, borders and top panel around a sub page.
                // Example: client area from x=12 to x=788 in a control 800 wide gives left 12 and
                // right 12.
                Rectangle rcPage = this.RectangleToClient(
                    this.tabControlSettings.RectangleToScreen(this.tabControlSettings.PageClientBounds));
                this.gabTabLeft = rcPage.Left;
                this.gabTabTop = rcPage.Top;
                this.gabTabRight = this.Width - rcPage.Right;
                this.gabTabBottom = this.Height - rcPage.Bottom;
            }
        }

        #endregion
        
        #region --属性--

		#region -静态属性-

		/// <summary>
		/// 配置数据模型。
		/// </summary>
		protected PmodConfigManager ConfigManager
		{
			get
			{
				return this.pmodConfigManager;
			}
		}
		#endregion

		#region -非静态属性-

		#endregion
		
		#endregion

		#region --成员函数--

		#region -静态成员函数-

		/// <summary>
		/// 界面切换时进行数据初始化
		/// </summary>
		private void SelectedTabPageLoadData()
		{
			// Any exception, including one thrown by a sub page's LoadData, is logged and not
			// rethrown.
			try
			{
				// 使退出界面获得清理的机会
				UnloadActivedPage();

				// 加载 或 载入 信息
				this.activedPageType = (TabPages)(this.tabPageAll.IndexOf(this.tabControlSettings.SelectedTabPage));

				// Each case passes the shared config manager to its sub page and records that page
				// as active. Only the license page also receives the connection's server record.
				switch (this.activedPageType)
				{
					case TabPages.PageSMTP:
						{
							// SMTP 设置
							this.pageSMTP1.LoadData(this.pmodConfigManager);

							this.activedPage = this.pageSMTP1;
						}
						break;
					case TabPages.PageExport:
						{
							// 导出设置
							this.pageExportSetting1.LoadData(this.pmodConfigManager);

							this.activedPage = this.pageExportSetting1;
						}
						break;
					case TabPages.PageAlarmResources:
						{
							// 警报资源设置
							this.pageAlarmResources1.LoadData(this.pmodConfigManager);

							this.activedPage = this.pageAlarmResources1;
						}
						break;
					case TabPages.PageOSDProperties:
						{
							// 页面覆盖术语设置
							this.pageOSDSetting1.LoadData(this.pmodConfigManager);

							this.activedPage = this.pageOSDSetting1;
						}
						break;
					case TabPages.PageEventTypeSetting:
						{
							// 事件类型术语设置
							this.pageEventTypeSetting1.LoadData(this.pmodConfigManager);

							this.activedPage = this.pageEventTypeSetting1;
						}
						break;
					case TabPages.PageLicenseSetting:
						{
							// 许可证类型设置
							this.pageLicenseSetting1.LoadData(this.pmodConfigManager, pmodConfigManager.Connection.BranelorServerRecord);

							this.activedPage = this.pageLicenseSetting1;
						}
						break;
					case TabPages.PageVALicenseSetting:
						{
							// VA许可证类型设置
							this.pageVALicenseSetting1.LoadData(this.pmodConfigManager);

							this.activedPage = this.pageVALicenseSetting1;
						}
						break;

					case TabPages.PageGlobalSystemSettings:
						{
							// 全局系统设置
							this.pageGlobalSystemSettings1.LoadData(this.pmodConfigManager);

							this.activedPage = this.pageGlobalSystemSettings1;
						}
						break;
					case TabPages.PageAlarmOrgGroupSettings:
						{
							// 报警组织分组设置
							this.pageAlarmOrgGroupSettings1.LoadData(this.pmodConfigManager);

							this.activedPage = this.pageAlarmOrgGroupSettings1;
						}
						break;
					// Reached when the selected tab is not in tabPageAll (IndexOf gives -1).
					// activedPage then keeps its earlier value, and the scroll sizing below uses
					// that page.
					default:
						break;
				}

				// AutoScroll
				this.xtraScrollableControl1.AutoScrollMinSize = new System.Drawing.Size(
					this.activedPage.MinimumSize.Width > 0 ? this.activedPage.MinimumSize.Width + this.gabTabLeft + this.gabTabRight : 0,
					this.activedPage.MinimumSize.Height > 0 ? this.activedPage.MinimumSize.Height + this.gabTabTop + this.gabTabBottom : 0);
			}
			catch (Exception ex)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
			}
		}
        
		/// <summary>
		/// 依据选中的节点更新Visible。
		/// </summary>
        /// <param name="nodeType">新节点。</param>
		private void RearrangeTabPage(Teldalia.Common.Client.TeldaliaNodeType nodeType)
		{
			// Exceptions are logged, not rethrown.
			try
			{
				// The handler is detached so that clearing and re-adding pages does not raise
				// SelectedPageChanged and load data for a page that is about to be replaced.
				this.tabControlSettings.SelectedPageChanged -= new DevExpress.XtraTab.TabPageChangedEventHandler(tabControlSettings_SelectedPageChanged);
				this.tabControlSettings.BeginUpdate();

				// Clear only removes pages from the control; the page objects stay in tabPageAll
				// and are reused.
				this.tabControlSettings.TabPages.Clear();

				// Each node type shows one page, or two when an extra condition holds. Any other
				// type leaves the tab control empty.
				switch (nodeType)
				{
					case Common.Client.TeldaliaNodeType.SMTPSetting:
						{
							// 本地客户端
							this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageSMTP]);		// SMTP 设置
							break;
						}
					case Common.Client.TeldaliaNodeType.ExportSetting:
						{
							// Web 服务客户端
							this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageExport]);		// 导出设置
							break;
						}
					// The alarm org group page is added next to alarm resources only when the
					// settings are not the package type, smart police is enabled and the server
					// capability supports alarm org groups; all three must be true.
					case Common.Client.TeldaliaNodeType.AlarmResources:
						{
							// Web服务器
							this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageAlarmResources]);// 警报资源 
							if (!this.ConfigManager.DataModel.SystemSettings.General_IsPackageType &&
							    this.ConfigManager.DataModel.SystemSettings.General_UseSmartPolice      &&
							    this.ConfigManager.Capabilty.IsSupportAlarmOrgGroup)
							{
								//打包时候不安装这个版本 的不要安装  EWI的版本才去安装
								this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageAlarmOrgGroupSettings]);//本系统只是EWI
							}
							break;
						}
					case Common.Client.TeldaliaNodeType.OSDProperties:
						{
							// 媒体数据备份存储 
							this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageOSDProperties]);	// 页面覆盖第一层
							break;
						}
					case Common.Client.TeldaliaNodeType.EventTypeSetting:
						{
							// 流媒体服务器
							this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageEventTypeSetting]);	// 事件类型设置	
							break;
						}
					// The VA license page is added only when the license manager's current SSCount
					// is above zero. For example, a count of 0 shows the license tab alone.
					case Common.Client.TeldaliaNodeType.License:
						{
							// 管理服务器	
							this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageLicenseSetting]);	// 许可证设置
							// 拥有视频解析功能才需要，拥有VA许可证类型设置
							if (((Teldalia.Common.Data.TeldaliaDataStore)pmodConfigManager.DataModel).LicenseManager.CurrentCapacity.SSCount > 0)
							{
								this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageVALicenseSetting]);// VA许可证类型设置
							}
							break;
						}
					case Common.Client.TeldaliaNodeType.GlobalSystemSettings:
						{
							this.tabControlSettings.TabPages.Add(this.tabPageAll[(int)TabPages.PageGlobalSystemSettings]);// 全局系统设置
							// 补传服务器和通讯管理服务器都有这个 配置项
							break;
						}
					default:
						break;
				}

				this.tabControlSettings.EndUpdate();
				// Reattached only after EndUpdate, so later user tab switches load data again.
				this.tabControlSettings.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(tabControlSettings_SelectedPageChanged);
			}
			catch (Exception ex)
			{
				Teldalia.Common.Generic.LogWriter.WriteLogEntry(ex);
			}
		}

		/// <summary>
		/// 释放所有的TabPage并去掉相关的事件处理。
		/// </summary>
		private void BeforeDisposeComponents(bool disposing)
		{
			// Set before anything is released, so the three event handlers return early from this
			// point on.
			this.ControlDisposing = disposing;

			if (disposing == true)
			{
				// Every page is disposed, including pages that RearrangeTabPage has removed from
				// the tab control and that the control would not dispose.
				foreach (DevExpress.XtraTab.XtraTabPage aTabPage in this.tabPageAll)
				{
					aTabPage.Dispose();
				}
				this.tabPageAll.Clear();
			}

			// Runs whether or not disposing is true, so event subscriptions are removed in both
			// cases.
			Uninitialize();
		}

        /// <summary>
        /// 去掉相关的ConfigEvent handler。
        /// </summary>
        private void Uninitialize()
        {
            // Removing a newly created delegate works because delegates compare equal by target
            // and method. The null checks cover a control that was never initialized.
            if (pmodConfigManager != null)
            {
                pmodConfigManager.NavGroupSelected -= new Teldalia.Client.Shared.NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
            }

			if (this.configGroupPage != null)
			{
				this.configGroupPage.SelectedObjectChanged -= new EventHandler(configGroupPage_SelectedObjectChanged);
			}
		}

		/// <summary>
		/// 卸载当前界面。
		/// </summary>
		private void UnloadActivedPage()
		{
			// Pages that do not implement IUnloadable are left as they are.
			if (this.activedPage != null &&
				this.activedPage is IUnloadable)
			{
				((IUnloadable)activedPage).UnloadData();
			}
		}
		#endregion

		#region -非静态成员函数-

		#region -IConfigNodePage 兼容函数-
		#endregion

		#region -公共函数-
		#endregion

		#region -事件响应函数-
		#endregion

		#endregion

		#endregion

		#region --IConfigNodePage 成员--
		
		/// <summary>
		/// 配置管理器节点页面初始化。
		/// </summary>
        /// <param name="pmodConfMng">参数。</param>
        /// <param name="groupPage">参数。</param>
        public void InitConfigNodePage(PmodConfigManager pmodConfMng, IConfigGroupPage groupPage)
		{
			// Both references are stored before subscribing, so the handlers and LoadData can use
			// them later. A null groupPage would throw on the subscription below.
			this.pmodConfigManager = pmodConfMng;
			this.configGroupPage = groupPage;

			this.ConfigManager.NavGroupSelected += new Client.Shared.NavGroupSelectedHandler(ConfigManager_NavGroupSelected);
			this.configGroupPage.SelectedObjectChanged += new EventHandler(configGroupPage_SelectedObjectChanged);
		}

		/// <summary>
		/// 数据加载。
		/// </summary>
        /// <param name="nodeType">参数。</param>
        /// <param name="dataObject">参数。</param>
        public void LoadData(
			Teldalia.Common.Client.TeldaliaNodeType nodeType,
			object dataObject)
		{
			// The tab headers stay hidden while pages are rebuilt and loaded, and are shown again
			// at the end.
			this.tabControlSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

			// The waiting form is closed after the loading step below.
			System.Windows.Forms.Form waitingForm = Teldalia.Client.Shared.Forms.WaitingFormCreater.AsyncCreate(
				Teldalia.Client.Shared.Forms.WaitingFormStyle.Progress,
				Teldalia.Client.ConfigManager.Properties.Resources.PleaseWaiting,
				Teldalia.Client.ConfigManager.Properties.Resources.LoadingStep_LoadDataFromServer);

			this.curObject = dataObject;

			// 根据NodeType 更新界面上的Tabs
			if (this.curNodeType != nodeType)
			{
				// Rebuilding only on a change of node type keeps the current selection when the
				// same node is loaded again.
				this.RearrangeTabPage(nodeType);
				// Updated after the rebuild, so the next call with the same type skips it.
				this.curNodeType = nodeType;
			}

			// 判断设置保留之前选择的页面
			if (this.tabPageAll.IndexOf(this.tabControlSettings.SelectedTabPage) == (int)this.activedPageType ||
				(int)this.activedPageType < 0 ||
				!this.tabControlSettings.TabPages.Contains(this.tabPageAll[(int)this.activedPageType]))
			{
				// Loads directly when the earlier page is already selected, when there was none
				// (-1), or when it is not shown for this node. The -1 test comes before the index
				// lookup, so tabPageAll is never indexed with -1. Example: going from the License
				// node with VA license active to GlobalSystemSettings makes the contains check
				// fail, so the current page loads.
				SelectedTabPageLoadData();
			}
			else
			{
				// Selecting the earlier page raises SelectedPageChanged, and that handler does the
				// loading, so no direct load call is needed here.
				this.tabControlSettings.SelectedTabPage = this.tabPageAll[(int)this.activedPageType];
			}

			Teldalia.Client.Shared.Forms.WaitingFormCreater.Close(waitingForm);
            
			this.tabControlSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
		}
		#endregion

		#region --事件处理函数--

		/// <summary>
		/// SelectedPage改变。
		/// </summary>
		private void tabControlSettings_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			// Set in BeforeDisposeComponents; it keeps pages that are being disposed from being
			// loaded during teardown.
			if (this.ControlDisposing)
			{
				return;
			}

			// 切换界面重新加载数据
			this.SelectedTabPageLoadData();
		}

        /// <summary>
		/// NavGroup变化。
        /// </summary>
        private void ConfigManager_NavGroupSelected(Teldalia.Client.Shared.ConfigManagerNavGroup newNavGroup)
		{
			if (this.ControlDisposing)
			{
				return;
			}

			// 退出该界面的Group, 除非是另外一个节点
			if (newNavGroup != Teldalia.Client.Shared.ConfigManagerNavGroup.SystemSettings)
			{
				// Leaving for another navigation group gives the active page a chance to unload;
				// staying in SystemSettings keeps it loaded.
				this.UnloadActivedPage();
			}
		}

		/// <summary>
		/// 树视图改变。
		/// </summary>
		private void configGroupPage_SelectedObjectChanged(object sender, EventArgs e)
		{
			if (this.ControlDisposing)
			{
				return;
			}

			// Any change of the selected tree object unloads the active page; the next LoadData
			// loads it again.
			this.UnloadActivedPage();
		}
		#endregion

		#region --外部函数--

		#region -静态外部函数-
		#endregion

		#region -非静态外部函数-
		#endregion

		#endregion

		#region --Dispose方法--

		/// <summary>
		/// 资源释放。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Runs before the components and the base control are disposed, so handlers are
			// already disabled and pages released when the framework tears down the child
			// controls.
			BeforeDisposeComponents(disposing);
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region --组件设计器生成的代码--

		#region -组件-

		/// <summary>
		/// 页面文本属性配置界面
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop pageConfigTop1;

		/// <summary>
		/// TabControl 控件
		/// </summary>
		private DevExpress.XtraTab.XtraTabControl tabControlSettings;

		/// <summary>
		/// SMTP 设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage tabPageSMTP;

		/// <summary>
		/// SMTP 设置的 PageSMTP
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSMTP pageSMTP1;

		/// <summary>
		/// 导出设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage tabExportSetting;

		/// <summary>
		/// 导出设置的 pageExportSetting1
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageExportSetting pageExportSetting1;

		/// <summary>
		/// 警报资源设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage tabPageAlarmResources;

		/// <summary>
		/// 页面覆盖第一层设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage tabPageOSDProperties;

		/// <summary>
		/// 事件类型设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage tabPageEventType;

		/// <summary>
		/// 事件类型设置的 pageEventTypeSetting1
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageEventTypeSetting pageEventTypeSetting1;

		/// <summary>
		/// 许可证设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage pageLicense;

		/// <summary>
		/// 页面覆盖第一层设置的 pageOSDSetting1
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageOSDSetting pageOSDSetting1;

		/// <summary>
		/// VA 许可证设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage xtraTabPageVALicense;

		/// <summary>
		/// 全局系统设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage xtraTabPageGlobalSystemSettings;

		/// <summary>
		/// 全局系统设置的 PageGlobalSystemSettings
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageGlobalSystemSettings pageGlobalSystemSettings1;

		/// <summary>
		/// 报警组织分组设置的 TabPage
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage xtraTabAlarmOrgGroupSettings;

		/// <summary>
		/// 报警组织分组设置的 PageAlarmOrgGroupSettings 
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageAlarmOrgGroupSettings pageAlarmOrgGroupSettings1;

        /// <summary>
        /// 警报资源设置的 pageAlarmResources1
        /// </summary>
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageAlarmResources pageAlarmResources1;

		/// <summary>
		/// 许可证设置的 pageLicenseSetting1
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageLicenseSetting pageLicenseSetting1;

		/// <summary>
		/// VA许可证设置的 pageVALicenseSetting1
		/// </summary>
		private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageVALicenseSetting pageVALicenseSetting1;

		/// <summary>
		/// 滚动条框
		/// </summary>
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region -Component Designer generated code-

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSystemSettings));
			this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
			this.tabControlSettings = new DevExpress.XtraTab.XtraTabControl();
			this.tabPageSMTP = new DevExpress.XtraTab.XtraTabPage();
			this.pageSMTP1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSMTP();
			this.tabExportSetting = new DevExpress.XtraTab.XtraTabPage();
			this.pageExportSetting1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageExportSetting();
			this.tabPageAlarmResources = new DevExpress.XtraTab.XtraTabPage();
			this.pageAlarmResources1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageAlarmResources();
			this.tabPageOSDProperties = new DevExpress.XtraTab.XtraTabPage();
			this.pageOSDSetting1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageOSDSetting();
			this.tabPageEventType = new DevExpress.XtraTab.XtraTabPage();
			this.pageEventTypeSetting1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageEventTypeSetting();
			this.pageLicense = new DevExpress.XtraTab.XtraTabPage();
			this.pageLicenseSetting1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageLicenseSetting();
			this.xtraTabPageVALicense = new DevExpress.XtraTab.XtraTabPage();
			this.pageVALicenseSetting1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageVALicenseSetting();
			this.xtraTabPageGlobalSystemSettings = new DevExpress.XtraTab.XtraTabPage();
			this.pageGlobalSystemSettings1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageGlobalSystemSettings();
			this.xtraTabAlarmOrgGroupSettings = new DevExpress.XtraTab.XtraTabPage();
			this.pageAlarmOrgGroupSettings1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageAlarmOrgGroupSettings();
			this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
			((System.ComponentModel.ISupportInitialize)(this.tabControlSettings)).BeginInit();
			this.tabControlSettings.SuspendLayout();
			this.tabPageSMTP.SuspendLayout();
			this.tabExportSetting.SuspendLayout();
			this.tabPageAlarmResources.SuspendLayout();
			this.tabPageOSDProperties.SuspendLayout();
			this.tabPageEventType.SuspendLayout();
			this.pageLicense.SuspendLayout();
			this.xtraTabPageVALicense.SuspendLayout();
			this.xtraTabPageGlobalSystemSettings.SuspendLayout();
			this.xtraTabAlarmOrgGroupSettings.SuspendLayout();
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
			// tabControlSettings
			// 
			resources.ApplyResources(this.tabControlSettings, "tabControlSettings");
			this.tabControlSettings.Appearance.Options.UseFont = true;
			this.tabControlSettings.AppearancePage.Header.Options.UseFont = true;
			this.tabControlSettings.AppearancePage.HeaderActive.Options.UseFont = true;
			this.tabControlSettings.AppearancePage.HeaderDisabled.Options.UseFont = true;
			this.tabControlSettings.AppearancePage.HeaderHotTracked.Options.UseFont = true;
			this.tabControlSettings.AppearancePage.PageClient.Options.UseFont = true;
			this.tabControlSettings.Name = "tabControlSettings";
			this.tabControlSettings.SelectedTabPage = this.tabPageSMTP;
			this.tabControlSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageSMTP,
            this.tabExportSetting,
            this.tabPageAlarmResources,
            this.tabPageOSDProperties,
            this.tabPageEventType,
            this.pageLicense,
            this.xtraTabPageVALicense,
            this.xtraTabPageGlobalSystemSettings,
            this.xtraTabAlarmOrgGroupSettings});
			// 
			// tabPageSMTP
			// 
			this.tabPageSMTP.Appearance.Header.Options.UseFont = true;
			this.tabPageSMTP.Appearance.HeaderActive.Options.UseFont = true;
			this.tabPageSMTP.Appearance.HeaderDisabled.Options.UseFont = true;
			this.tabPageSMTP.Appearance.HeaderHotTracked.Options.UseFont = true;
			this.tabPageSMTP.Appearance.PageClient.Options.UseFont = true;
			this.tabPageSMTP.Controls.Add(this.pageSMTP1);
			this.tabPageSMTP.Name = "tabPageSMTP";
			resources.ApplyResources(this.tabPageSMTP, "tabPageSMTP");
			// 
			// pageSMTP1
			// 
			this.pageSMTP1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageSMTP1, "pageSMTP1");
			this.pageSMTP1.MinimumSize = new System.Drawing.Size(753, 582);
			this.pageSMTP1.Name = "pageSMTP1";
			// 
			// tabExportSetting
			// 
			this.tabExportSetting.Controls.Add(this.pageExportSetting1);
			this.tabExportSetting.Name = "tabExportSetting";
			resources.ApplyResources(this.tabExportSetting, "tabExportSetting");
			// 
			// pageExportSetting1
			// 
			this.pageExportSetting1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageExportSetting1, "pageExportSetting1");
			this.pageExportSetting1.MinimumSize = new System.Drawing.Size(753, 582);
			this.pageExportSetting1.Name = "pageExportSetting1";
			// 
			// tabPageAlarmResources
			// 
			this.tabPageAlarmResources.Appearance.Header.Options.UseFont = true;
			this.tabPageAlarmResources.Appearance.HeaderActive.Options.UseFont = true;
			this.tabPageAlarmResources.Appearance.HeaderDisabled.Options.UseFont = true;
			this.tabPageAlarmResources.Appearance.HeaderHotTracked.Options.UseFont = true;
			this.tabPageAlarmResources.Appearance.PageClient.Options.UseFont = true;
			this.tabPageAlarmResources.Controls.Add(this.pageAlarmResources1);
			this.tabPageAlarmResources.Name = "tabPageAlarmResources";
			resources.ApplyResources(this.tabPageAlarmResources, "tabPageAlarmResources");
			// 
			// pageAlarmResources1
			// 
			this.pageAlarmResources1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageAlarmResources1, "pageAlarmResources1");
			this.pageAlarmResources1.MinimumSize = new System.Drawing.Size(753, 582);
			this.pageAlarmResources1.Name = "pageAlarmResources1";
			// 
			// tabPageOSDProperties
			// 
			this.tabPageOSDProperties.Controls.Add(this.pageOSDSetting1);
			this.tabPageOSDProperties.Name = "tabPageOSDProperties";
			resources.ApplyResources(this.tabPageOSDProperties, "tabPageOSDProperties");
			// 
			// pageOSDSetting1
			// 
			this.pageOSDSetting1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageOSDSetting1, "pageOSDSetting1");
			this.pageOSDSetting1.MinimumSize = new System.Drawing.Size(753, 686);
			this.pageOSDSetting1.Name = "pageOSDSetting1";
			// 
			// tabPageEventType
			// 
			this.tabPageEventType.Controls.Add(this.pageEventTypeSetting1);
			this.tabPageEventType.Name = "tabPageEventType";
			resources.ApplyResources(this.tabPageEventType, "tabPageEventType");
			// 
			// pageEventTypeSetting1
			// 
			this.pageEventTypeSetting1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageEventTypeSetting1, "pageEventTypeSetting1");
			this.pageEventTypeSetting1.MinimumSize = new System.Drawing.Size(753, 686);
			this.pageEventTypeSetting1.Name = "pageEventTypeSetting1";
			// 
			// pageLicense
			// 
			this.pageLicense.Controls.Add(this.pageLicenseSetting1);
			this.pageLicense.Name = "pageLicense";
			resources.ApplyResources(this.pageLicense, "pageLicense");
			// 
			// pageLicenseSetting1
			// 
			this.pageLicenseSetting1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageLicenseSetting1, "pageLicenseSetting1");
			this.pageLicenseSetting1.MinimumSize = new System.Drawing.Size(753, 686);
			this.pageLicenseSetting1.Name = "pageLicenseSetting1";
			// 
			// xtraTabPageVALicense
			// 
			this.xtraTabPageVALicense.Controls.Add(this.pageVALicenseSetting1);
			this.xtraTabPageVALicense.Name = "xtraTabPageVALicense";
			resources.ApplyResources(this.xtraTabPageVALicense, "xtraTabPageVALicense");
			// 
			// pageVALicenseSetting1
			// 
			this.pageVALicenseSetting1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageVALicenseSetting1, "pageVALicenseSetting1");
			this.pageVALicenseSetting1.MinimumSize = new System.Drawing.Size(753, 686);
			this.pageVALicenseSetting1.Name = "pageVALicenseSetting1";
			// 
			// xtraTabPageGlobalSystemSettings
			// 
			this.xtraTabPageGlobalSystemSettings.Controls.Add(this.pageGlobalSystemSettings1);
			this.xtraTabPageGlobalSystemSettings.Name = "xtraTabPageGlobalSystemSettings";
			resources.ApplyResources(this.xtraTabPageGlobalSystemSettings, "xtraTabPageGlobalSystemSettings");
			// 
			// pageGlobalSystemSettings1
			// 
			this.pageGlobalSystemSettings1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageGlobalSystemSettings1, "pageGlobalSystemSettings1");
			this.pageGlobalSystemSettings1.MinimumSize = new System.Drawing.Size(753, 686);
			this.pageGlobalSystemSettings1.Name = "pageGlobalSystemSettings1";
			// 
			// xtraTabAlarmOrgGroupSettings
			// 
			this.xtraTabAlarmOrgGroupSettings.Controls.Add(this.pageAlarmOrgGroupSettings1);
			this.xtraTabAlarmOrgGroupSettings.Name = "xtraTabAlarmOrgGroupSettings";
			resources.ApplyResources(this.xtraTabAlarmOrgGroupSettings, "xtraTabAlarmOrgGroupSettings");
			// 
			// pageAlarmOrgGroupSettings1
			// 
			this.pageAlarmOrgGroupSettings1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageAlarmOrgGroupSettings1, "pageAlarmOrgGroupSettings1");
			this.pageAlarmOrgGroupSettings1.Name = "pageAlarmOrgGroupSettings1";
			// 
			// xtraScrollableControl1
			// 
			this.xtraScrollableControl1.Controls.Add(this.tabControlSettings);
			this.xtraScrollableControl1.Controls.Add(this.pageConfigTop1);
			resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			// 
			// PageSystemSettings
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.xtraScrollableControl1);
			this.Name = "PageSystemSettings";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.tabControlSettings)).EndInit();
			this.tabControlSettings.ResumeLayout(false);
			this.tabPageSMTP.ResumeLayout(false);
			this.tabExportSetting.ResumeLayout(false);
			this.tabPageAlarmResources.ResumeLayout(false);
			this.tabPageOSDProperties.ResumeLayout(false);
			this.tabPageEventType.ResumeLayout(false);
			this.pageLicense.ResumeLayout(false);
			this.xtraTabPageVALicense.ResumeLayout(false);
			this.xtraTabPageGlobalSystemSettings.ResumeLayout(false);
			this.xtraTabAlarmOrgGroupSettings.ResumeLayout(false);
			this.xtraScrollableControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

        #endregion

        #region --接口实现--

        #region --IConfigNodePage 成员--

        /// <summary>
        /// Explicit interface implementation that forwards to the control's own Visible property in
        /// both directions.
        /// </summary>
        bool IConfigNodePage.Visible
        {
            set
            {
                this.Visible = value;
            }
            get
            {
                return this.Visible;
            }
        }

        #endregion

        #endregion
    }
}
