/*
 * Hosts the configuration group panels as pages of a buttonless wizard and manages docking tool
 * panels, of which only PTZ is built here. InitConfigPage must run before GetGroupPanel or any
 * command handling, because it stores the model, fills the group-panel map and subscribes to the
 * model's nav-group and command events. A ShowDockPanel command either shows, creates, reloads or
 * hides a tool panel. Tool panels are found by their Name, which is the ClientDockPanelType
 * string. Closing a panel removes it from the dock manager, so the next request builds a new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.Wizard;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.ConfigManager.Pages.ToolPage;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Common.Entities;


namespace Teldalia.Client.ConfigManager
{
	public class ConfigManagerPages : ConfigPageBase
	{
		#region Field

		private PmodConfigManager pmodConfigManager;
		/// <summary>
		/// Filled by InitConfigPanes with five groups; panGroupEmpty and panGroupIntegratedControl
		/// have no entry, so looking up any other group throws KeyNotFoundException.
		/// </summary>
		private Dictionary<ConfigManagerNavGroup, PanelControl> configGroupPanes = new Dictionary<ConfigManagerNavGroup, PanelControl>();
		#endregion	

		#region Constructor

		public ConfigManagerPages()
		{
			InitializeComponent();

			// After a panel is closed and removed, GetDockingTool returns null for its type, which
			// sends CreateDockingTool down the AddDockingTool path again.
			dockManager.ClosedPanel += new DockPanelEventHandler(dockManager_ClosedPanel);
		}

		#endregion

		#region Method

		/// <summary>
		/// Khởi tạo các GroupPane
		/// </summary>
		private void InitConfigPanes()
		{
			this.configGroupPanes[ConfigManagerNavGroup.SystemOrganization] = panGroupSystemOrganization;
			this.configGroupPanes[ConfigManagerNavGroup.UsersAndGroups] = panGroupUsersAndGroups;
			this.configGroupPanes[ConfigManagerNavGroup.Schedule] = panGroupSchedule;
			this.configGroupPanes[ConfigManagerNavGroup.SystemSettings] = panGroupSystemSettings;
			this.configGroupPanes[ConfigManagerNavGroup.MapSettings] = panGroupMapSettings;
		}

		/// <summary>
		/// Lấy về Panel tham chiếu đến một Docking Tool Component
		/// </summary>
		private DockPanel GetDockingTool(ClientDockPanelType type)
		{
			string typeName = type.ToString();

			// Scans from the highest index down, so if two panels share a name, the one with the
			// higher index wins; returns null when no panel matches.
			for (int i = this.dockManager.Count - 1; i >= 0; i--)
			{
                if (dockManager[i].Name == typeName)
				{
					return this.dockManager[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Lấy về danh sách các TabPane hiện có trong dockPane
		/// </summary>
		/// <param name="dockStyle">Vị trí của dockPane</param>
		/// <param name="containHidden">Có bao gồm tab đang bi ẩn</param>
		private List<DockPanel> GetDockingTools(DockingStyle dockStyle, bool containHidden)
		{
			List<DockPanel> list = new List<DockPanel>();

			for (int i = this.dockManager.Count - 1; i >= 0; i--)
			{
				if (containHidden || this.dockManager[i].Visibility != DockVisibility.Hidden)
				{
					if (this.dockManager[i].Dock == dockStyle)
					{
						// Inserting at the front while scanning backwards keeps the result in dock
						// manager index order.
						list.Insert(0, this.dockManager[i]);
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Thêm mới một Docking Tool PTZ vào form
		/// </summary>
		private void AddDockingToolPTZ(object objParam)
		{
			DockingStyle dockStyle = DockingStyle.Right;

			//Kiểm tra xem có tạo mới hay phải thêm vào dockPanel đã tồn tại 
			List<DockPanel> dockList = GetDockingTools(dockStyle, false);
			DockPanel currPanel = null;
			// With no visible right-docked panel, the first hidden one is shown so the new PTZ
			// panel can be tabbed into it; dockList then holds that hidden list.
			if (dockList.Count <= 0)
			{
				dockList = GetDockingTools(dockStyle, true);
				if (dockList.Count > 0)
				{
					dockList[0].Show();
				}
			}

			//Tạo mới một panel PTZ
			currPanel = this.dockManager.AddPanel(dockStyle);
			currPanel.Options.AllowDockTop = false;
			currPanel.Options.AllowDockBottom = false;
			currPanel.Options.AllowDockFill = false;
			currPanel.Options.ShowCloseButton = true;
			currPanel.Options.ShowAutoHideButton = false;
            currPanel.ImageIndex = 0;
            currPanel.AutoScaleMode = AutoScaleMode.Inherit;
            
            currPanel.Text = Properties.Resources.PTZController;
            // This Name is the key GetDockingTool matches on, so it must equal the enum's string.
            currPanel.Name = ClientDockPanelType.PTZ.ToString();
			
			PageToolPTZ ptzTool = new PageToolPTZ();
			// The cast gives null when objParam is not a Device.
			ptzTool.LoadData(this.pmodConfigManager, objParam as Device);
			// Only the width changes: the tool's width plus the panel's left and right margins,
			// e.g. 300 + 3 + 3 = 306; the height is kept.
			currPanel.Size = new System.Drawing.Size(ptzTool.Width + currPanel.Margin.Left + currPanel.Margin.Right, currPanel.Height );
			currPanel.Controls.Add(ptzTool);
			// ShowDockingTool reads Tag as IConfigToolPage to reload data; if the stored tool does
			// not implement it, the reload is skipped.
			currPanel.Tag = ptzTool;
			ptzTool.Dock = DockStyle.Fill;

			//Thêm panel vào dockPanel
			if (dockList.Count > 0)
			{
				currPanel.DockAsTab(dockList[0]);
				this.dockManager.ActivePanel = currPanel;
			}
		}

		/// <summary>
		/// Thêm mới một Docking Tool 
		/// </summary>
		/// <param name="type">Kiểu của Docking Tool cần thêm vào</param>
		private void AddDockingTool(ClientDockPanelType type, object objParam)
		{
			// Batches the dock layout changes made while adding a panel until EndUpdate.
			this.dockManager.BeginUpdate();

			switch (type)
			{
				case ClientDockPanelType.PTZ:
					this.AddDockingToolPTZ(objParam);
					break;

				default:
					break;
			}

			this.dockManager.EndUpdate();
		}

		/// <summary>
		/// Hiển thị Docking Tool
		/// </summary>
		/// <param name="panel">Tool cần show</param>
		private void ShowDockingTool(DockPanel panel, object objParam)
		{
			// A hidden panel is shown and an auto-hidden one is activated so it slides out; a
			// panel already docked and visible is left as is, and data is reloaded in every case.
			if (panel.Visibility == DockVisibility.Hidden)
			{
				panel.Show();
			}
			else if (panel.Visibility == DockVisibility.AutoHide)
			{
				this.dockManager.ActivePanel = panel;
			}

			IConfigToolPage toolPage = panel.Tag as IConfigToolPage;
			if (toolPage != null)
			{
				toolPage.LoadData(this.pmodConfigManager, objParam);
			}
		}

		#endregion

		#region Implementation ConfigPageBase

		/// <summary>
		/// Khởi tạo ConfigPage
		/// </summary>
		public void InitConfigPage(PmodConfigManager model)
		{
			//Gán dữ liệu cho PmodConfigManager
			this.pmodConfigManager = model;

			//Khởi tạo ConfigPage
			this.pmodConfigManager.NavGroupSelected += new NavGroupSelectedHandler(pmodConfigManager_NavGroupSelected);
			this.pmodConfigManager.CommandModel.CommandExecuted += new CommandEventHandler(CommandModel_CommandExecuted);

			//Khởi tạo các Conifg Pane
			InitConfigPanes();
		}

		/// <summary>
		/// Lấy về GroupPanel tương ứng với NavGroup
		/// </summary>
		public Control GetGroupPanel(ConfigManagerNavGroup navGroup)
		{
			// Throws for any nav group not added in InitConfigPanes.
			return this.configGroupPanes[navGroup];
		}

		/// <summary>
		/// Kiểm tra một Docking Tool có visible hay không
		/// </summary>
		/// <param name="type">Kiểu của Docking Tool</param>
		public bool IsVisibleDockingTool(ClientDockPanelType type)
		{
			DockPanel panel = this.GetDockingTool(type);

			// Auto-hidden panels count as visible; only Hidden or a missing panel gives false.
			if (panel != null &&
				panel.Visibility != DockVisibility.Hidden)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Thêm mới docking tool
		/// </summary>
		/// <param name="type">Kiểu của Docking Tool cần hiển thị</param>
		public void CreateDockingTool(ClientDockPanelType type, object objParam)
		{
			DockPanel panel = this.GetDockingTool(type);

			if (panel == null)
			{
				this.AddDockingTool(type, objParam);
			}
			else
			{
				this.ShowDockingTool(panel, objParam);	
			}
		}

		/// <summary>
		/// Ẩn Docking Tool
		/// </summary>
		/// <param name="type"></param>
		public void HideDockingTool(ClientDockPanelType type)
		{
			DockPanel panel = this.GetDockingTool(type);

			if (panel != null)
			{
				panel.Hide();
			}
		}

		#endregion

		#region Event Handler

		/// <summary>
		/// Khi PmodConfigManager thông báo thay đổi NavGroup được chọn
		/// </summary>
		private void pmodConfigManager_NavGroupSelected(ConfigManagerNavGroup newNavGroup)
		{
			// Wizard page 0 is wpEmpty, so the nav group with numeric value 0 opens page 1,
			// wpSystemOrganization, following the Pages order set in InitializeComponent.
			this.wizard1.PageIndex = (int)newNavGroup + 1;
		}

		/// <summary>
		/// Xử lý sự kiện Command xảy ra
		/// </summary>
		private void CommandModel_CommandExecuted(object sender, CommandEventArgs e)
		{
			switch (e.Command)
			{
				case CommandEnum.ShowDockPanel:
						{
							ShowDockPanelEventArgs args = e.Value as ShowDockPanelEventArgs;

							//Xử hiển thị Visible
							if (args.IsShow)
							{
								//Nếu cần kiểm tra visible mới thực hiện hiển thị
								if (!args.IsOnlyChangeObjectData && this.IsVisibleDockingTool(args.ClientDockPanelType))
								{
									// A full show of a tool that is already visible does nothing,
									// not even a data reload.
									break;
								}

								//Nếu phải show
								if (!args.IsOnlyChangeObjectData)
								{
									// Builds the tool if it does not exist, otherwise reveals it
									// and loads DetailParam.
									this.CreateDockingTool(args.ClientDockPanelType, args.DetailParam);
									break;
								}

								//Chỉ đổi DataObject khi Tool đó đang tồn tại
								if (this.GetDockingTool(args.ClientDockPanelType) == null)
								{
									// A data-only update never creates a tool; it is dropped when
									// none exists.
									break;
								}

								//Load dữ liệu mới
								this.ShowDockingTool(this.GetDockingTool(args.ClientDockPanelType), args.DetailParam);
							}

							//Xử lý hiển thị ẩn
							else
							{
								// Hiding keeps the panel in the dock manager, so a later show
								// reuses it instead of building a new one.
								this.HideDockingTool(args.ClientDockPanelType);
							}
						}
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Khi một tool trong DockingPane bị đóng
		/// </summary>
		private void dockManager_ClosedPanel(object sender, DockPanelEventArgs e)
		{
			// Without the removal, a closed panel would still be found by name and reused.
			this.dockManager.RemovePanel(e.Panel);
		}
		#endregion

		#region Component Designer generated code

		private IContainer components;
		private DockManager dockManager;
		private PanelControl panGroupSystemSettings;
		private PanelControl panGroupEmpty;
		private PanelControl panGroupSystemOrganization;
		private PanelControl panGroupSchedule;
		private PanelControl panGroupUsersAndGroups;
		private PanelControl panGroupMapSettings;
		private PanelControl panGroupIntegratedControl;
		private CustomBarAndDockingController customBarAndDockingController1;
		private ImageList toolbarImageList;
		private Wizard wizard1;
		private WizardPage wpIntegratedControl;
		private WizardPage wpEmpty;
		private WizardPage wpSystemOrganization;
		private WizardPage wpSchedule;
		private WizardPage wpUserAndGroups;
		private WizardPage wpSystemSettings;
		private WizardPage wpMapSettings;
		private XtraScrollableControl xtraScrollableControl1;

		/// <summary>
		/// Dispose các Control đang sử dụng ConfigManagerPage
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Dock panels are attached to wizard1 through dockManager.Form. Because ShowButtons is
		/// false, pages change only through PageIndex. The order of the Pages array sets the
		/// indexes that the nav-group handler relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigManagerPages));
			this.dockManager = new DockManager(this.components);
			this.customBarAndDockingController1 = new CustomBarAndDockingController();
			this.wizard1 = new Wizard();
			this.wpEmpty = new WizardPage();
			this.panGroupEmpty = new PanelControl();
			this.wpIntegratedControl = new WizardPage();
			this.panGroupIntegratedControl = new PanelControl();
			this.wpSystemOrganization = new WizardPage();
			this.panGroupSystemOrganization = new PanelControl();
			this.wpSchedule = new WizardPage();
			this.panGroupSchedule = new PanelControl();
			this.wpUserAndGroups = new WizardPage();
			this.panGroupUsersAndGroups = new PanelControl();
			this.wpSystemSettings = new WizardPage();
			this.panGroupSystemSettings = new PanelControl();
			this.wpMapSettings = new WizardPage();
			this.panGroupMapSettings = new PanelControl();
			this.toolbarImageList = new ImageList(this.components);
			this.xtraScrollableControl1 = new XtraScrollableControl();
			((ISupportInitialize)(this.dockManager)).BeginInit();
			((ISupportInitialize)(this.customBarAndDockingController1)).BeginInit();
			this.wizard1.SuspendLayout();
			this.wpEmpty.SuspendLayout();
			((ISupportInitialize)(this.panGroupEmpty)).BeginInit();
			this.wpIntegratedControl.SuspendLayout();
			((ISupportInitialize)(this.panGroupIntegratedControl)).BeginInit();
			this.wpSystemOrganization.SuspendLayout();
			((ISupportInitialize)(this.panGroupSystemOrganization)).BeginInit();
			this.wpSchedule.SuspendLayout();
			((ISupportInitialize)(this.panGroupSchedule)).BeginInit();
			this.wpUserAndGroups.SuspendLayout();
			((ISupportInitialize)(this.panGroupUsersAndGroups)).BeginInit();
			this.wpSystemSettings.SuspendLayout();
			((ISupportInitialize)(this.panGroupSystemSettings)).BeginInit();
			this.wpMapSettings.SuspendLayout();
			((ISupportInitialize)(this.panGroupMapSettings)).BeginInit();
			this.xtraScrollableControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockManager
			// 
			this.dockManager.Controller = this.customBarAndDockingController1;
			this.dockManager.Form = this.wizard1;
			this.dockManager.Images = this.toolbarImageList;
			this.dockManager.TopZIndexControls.AddRange(new string[] {
				"DevExpress.XtraBars.BarDockControl",
				"System.Windows.Forms.StatusBar",
				"DevExpress.XtraBars.Ribbon.RibbonStatusBar",
				"DevExpress.XtraBars.Ribbon.RibbonControl"});
			// 
			// customBarAndDockingController1
			// 
			this.customBarAndDockingController1.AppearancesDocking.ActiveTab.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.FloatFormCaption.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.FloatFormCaptionActive.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.HideContainer.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.HidePanelButton.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.HidePanelButtonActive.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.Panel.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.PanelCaption.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.PanelCaptionActive.Options.UseFont = true;
			this.customBarAndDockingController1.AppearancesDocking.Tabs.Options.UseFont = true;
			this.customBarAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			// 
			// wizard1
			// 
			this.wizard1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.wizard1.Appearance.Options.UseFont = true;
			this.wizard1.Controls.Add(this.wpEmpty);
			this.wizard1.Controls.Add(this.wpIntegratedControl);
			this.wizard1.Controls.Add(this.wpSystemOrganization);
			this.wizard1.Controls.Add(this.wpSchedule);
			this.wizard1.Controls.Add(this.wpUserAndGroups);
			this.wizard1.Controls.Add(this.wpSystemSettings);
			this.wizard1.Controls.Add(this.wpMapSettings);
			this.wizard1.Dock = DockStyle.Fill;
			this.wizard1.Location = new System.Drawing.Point(0, 0);
			this.wizard1.Name = "wizard1";
			this.wizard1.PageIndex = 0;
			this.wizard1.Pages.AddRange(new WizardPage[] {
				this.wpEmpty,
				this.wpSystemOrganization,
				this.wpUserAndGroups,
				this.wpSchedule,
				this.wpSystemSettings,
				this.wpMapSettings,
				this.wpIntegratedControl});
			this.wizard1.ShowButtons = false;
			this.wizard1.Size = new System.Drawing.Size(769, 692);
			this.wizard1.TabIndex = 9;
			this.wizard1.WizardData = null;
			// 
			// wpEmpty
			// 
			this.wpEmpty.Controls.Add(this.panGroupEmpty);
			this.wpEmpty.Dock = DockStyle.Fill;
			this.wpEmpty.IsFinishPage = false;
			this.wpEmpty.Location = new System.Drawing.Point(0, 0);
			this.wpEmpty.Name = "wpEmpty";
			this.wpEmpty.Size = new System.Drawing.Size(769, 692);
			this.wpEmpty.TabIndex = 1;
			// 
			// panGroupEmpty
			// 
			this.panGroupEmpty.Dock = DockStyle.Fill;
			this.panGroupEmpty.Location = new System.Drawing.Point(0, 0);
			this.panGroupEmpty.Name = "panGroupEmpty";
			this.panGroupEmpty.Size = new System.Drawing.Size(769, 692);
			this.panGroupEmpty.TabIndex = 9;
			// 
			// wpIntegratedControl
			// 
			this.wpIntegratedControl.Controls.Add(this.panGroupIntegratedControl);
			this.wpIntegratedControl.Dock = DockStyle.Fill;
			this.wpIntegratedControl.IsFinishPage = false;
			this.wpIntegratedControl.Location = new System.Drawing.Point(0, 0);
			this.wpIntegratedControl.Name = "wpIntegratedControl";
			this.wpIntegratedControl.Size = new System.Drawing.Size(769, 692);
			this.wpIntegratedControl.TabIndex = 2;
			// 
			// panGroupIntegratedControl
			// 
			this.panGroupIntegratedControl.Dock = DockStyle.Fill;
			this.panGroupIntegratedControl.Location = new System.Drawing.Point(0, 0);
			this.panGroupIntegratedControl.Name = "panGroupIntegratedControl";
			this.panGroupIntegratedControl.Size = new System.Drawing.Size(769, 692);
			this.panGroupIntegratedControl.TabIndex = 10;
			// 
			// wpSystemOrganization
			// 
			this.wpSystemOrganization.Controls.Add(this.panGroupSystemOrganization);
			this.wpSystemOrganization.Dock = DockStyle.Fill;
			this.wpSystemOrganization.IsFinishPage = false;
			this.wpSystemOrganization.Location = new System.Drawing.Point(0, 0);
			this.wpSystemOrganization.Name = "wpSystemOrganization";
			this.wpSystemOrganization.Size = new System.Drawing.Size(769, 692);
			this.wpSystemOrganization.TabIndex = 7;
			// 
			// panGroupSystemOrganization
			// 
			this.panGroupSystemOrganization.Dock = DockStyle.Fill;
			this.panGroupSystemOrganization.Location = new System.Drawing.Point(0, 0);
			this.panGroupSystemOrganization.Name = "panGroupSystemOrganization";
			this.panGroupSystemOrganization.Size = new System.Drawing.Size(769, 692);
			this.panGroupSystemOrganization.TabIndex = 8;
			// 
			// wpSchedule
			// 
			this.wpSchedule.Controls.Add(this.panGroupSchedule);
			this.wpSchedule.Dock = DockStyle.Fill;
			this.wpSchedule.IsFinishPage = false;
			this.wpSchedule.Location = new System.Drawing.Point(0, 0);
			this.wpSchedule.Name = "wpSchedule";
			this.wpSchedule.Size = new System.Drawing.Size(769, 692);
			this.wpSchedule.TabIndex = 6;
			// 
			// panGroupSchedule
			// 
			this.panGroupSchedule.Dock = DockStyle.Fill;
			this.panGroupSchedule.Location = new System.Drawing.Point(0, 0);
			this.panGroupSchedule.Name = "panGroupSchedule";
			this.panGroupSchedule.Size = new System.Drawing.Size(769, 692);
			this.panGroupSchedule.TabIndex = 4;
			// 
			// wpUserAndGroups
			// 
			this.wpUserAndGroups.Controls.Add(this.panGroupUsersAndGroups);
			this.wpUserAndGroups.Dock = DockStyle.Fill;
			this.wpUserAndGroups.IsFinishPage = false;
			this.wpUserAndGroups.Location = new System.Drawing.Point(0, 0);
			this.wpUserAndGroups.Name = "wpUserAndGroups";
			this.wpUserAndGroups.Size = new System.Drawing.Size(769, 692);
			this.wpUserAndGroups.TabIndex = 5;
			// 
			// panGroupUsersAndGroups
			// 
			this.panGroupUsersAndGroups.Dock = DockStyle.Fill;
			this.panGroupUsersAndGroups.Location = new System.Drawing.Point(0, 0);
			this.panGroupUsersAndGroups.Name = "panGroupUsersAndGroups";
			this.panGroupUsersAndGroups.Size = new System.Drawing.Size(769, 692);
			this.panGroupUsersAndGroups.TabIndex = 5;
			// 
			// wpSystemSettings
			// 
			this.wpSystemSettings.Controls.Add(this.panGroupSystemSettings);
			this.wpSystemSettings.Dock = DockStyle.Fill;
			this.wpSystemSettings.IsFinishPage = false;
			this.wpSystemSettings.Location = new System.Drawing.Point(0, 0);
			this.wpSystemSettings.Name = "wpSystemSettings";
			this.wpSystemSettings.Size = new System.Drawing.Size(769, 692);
			this.wpSystemSettings.TabIndex = 4;
			// 
			// panGroupSystemSettings
			// 
			this.panGroupSystemSettings.Dock = DockStyle.Fill;
			this.panGroupSystemSettings.Location = new System.Drawing.Point(0, 0);
			this.panGroupSystemSettings.Name = "panGroupSystemSettings";
			this.panGroupSystemSettings.Size = new System.Drawing.Size(769, 692);
			this.panGroupSystemSettings.TabIndex = 3;
			// 
			// wpMapSettings
			// 
			this.wpMapSettings.Controls.Add(this.panGroupMapSettings);
			this.wpMapSettings.Dock = DockStyle.Fill;
			this.wpMapSettings.IsFinishPage = false;
			this.wpMapSettings.Location = new System.Drawing.Point(0, 0);
			this.wpMapSettings.Name = "wpMapSettings";
			this.wpMapSettings.Size = new System.Drawing.Size(769, 692);
			this.wpMapSettings.TabIndex = 3;
			// 
			// panGroupMapSettings
			// 
			this.panGroupMapSettings.Dock = DockStyle.Fill;
			this.panGroupMapSettings.Location = new System.Drawing.Point(0, 0);
			this.panGroupMapSettings.Name = "panGroupMapSettings";
			this.panGroupMapSettings.Size = new System.Drawing.Size(769, 692);
			this.panGroupMapSettings.TabIndex = 11;
			// 
			// toolbarImageList
			// 
			this.toolbarImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("toolbarImageList.ImageStream")));
			this.toolbarImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.toolbarImageList.Images.SetKeyName(0, "PTZ.ico");
			// 
			// xtraScrollableControl1
			// 
			this.xtraScrollableControl1.Controls.Add(this.wizard1);
			this.xtraScrollableControl1.Dock = DockStyle.Fill;
			this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 0);
			this.xtraScrollableControl1.Name = "xtraScrollableControl1";
			this.xtraScrollableControl1.Size = new System.Drawing.Size(769, 692);
			this.xtraScrollableControl1.TabIndex = 10;
			// 
			// ConfigManagerPages
			// 
			this.Appearance.Options.UseFont = true;
			this.Controls.Add(this.xtraScrollableControl1);
			this.Name = "ConfigManagerPages";
			this.Size = new System.Drawing.Size(769, 692);
			((ISupportInitialize)(this.dockManager)).EndInit();
			((ISupportInitialize)(this.customBarAndDockingController1)).EndInit();
			this.wizard1.ResumeLayout(false);
			this.wpEmpty.ResumeLayout(false);
			((ISupportInitialize)(this.panGroupEmpty)).EndInit();
			this.wpIntegratedControl.ResumeLayout(false);
			((ISupportInitialize)(this.panGroupIntegratedControl)).EndInit();
			this.wpSystemOrganization.ResumeLayout(false);
			((ISupportInitialize)(this.panGroupSystemOrganization)).EndInit();
			this.wpSchedule.ResumeLayout(false);
			((ISupportInitialize)(this.panGroupSchedule)).EndInit();
			this.wpUserAndGroups.ResumeLayout(false);
			((ISupportInitialize)(this.panGroupUsersAndGroups)).EndInit();
			this.wpSystemSettings.ResumeLayout(false);
			((ISupportInitialize)(this.panGroupSystemSettings)).EndInit();
			this.wpMapSettings.ResumeLayout(false);
			((ISupportInitialize)(this.panGroupMapSettings)).EndInit();
			this.xtraScrollableControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
