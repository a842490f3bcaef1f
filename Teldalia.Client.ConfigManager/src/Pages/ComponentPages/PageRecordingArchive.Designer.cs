namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
	partial class PageRecordingArchive
	{

		#region Component Designer generated code
		private enum StorageInfoTabPages
		{
			NoSelected,
			StorageInformation,
			RecordingSpace,
			RecordingOptions
		}
		private event System.EventHandler RearrangedTabPages;
		private Teldalia.Common.Generic.SortedBindingList<DevExpress.XtraTab.XtraTabPage> tabPageAll = new Teldalia.Common.Generic.SortedBindingList<DevExpress.XtraTab.XtraTabPage>();

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRecordingArchive));
			Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
			this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
			this.panTree = new DevExpress.XtraEditors.PanelControl();
			this.lstVolumes = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.panNetworkFolder = new DevExpress.XtraEditors.PanelControl();
			this.lnkDeleteNetworkFolder = new System.Windows.Forms.LinkLabel();
			this.lnkNetworkFolder = new System.Windows.Forms.LinkLabel();
			this.panModifyInfo = new DevExpress.XtraEditors.PanelControl();
			this.tabControlModify = new DevExpress.XtraTab.XtraTabControl();
			this.tabNoSelected = new DevExpress.XtraTab.XtraTabPage();
			this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
			this.tipLabelControl2 = new Teldalia.Client.Shared.Controls.TipLabelControl();
			this.lblTip = new Teldalia.Client.Shared.Controls.MultiLineLabel();
			this.tabStorageInformation = new DevExpress.XtraTab.XtraTabPage();
			this.pageVolumeInformation = new PageVolumeInformation();
			this.tabPageRecordingSpace = new DevExpress.XtraTab.XtraTabPage();
			this.pageRecordingSpace1 = new PageRecordingSpace();
			this.tabRecordingOptions = new DevExpress.XtraTab.XtraTabPage();
			this.pageRecordingOptions = new PageRecordingOptions();
			this.grpDiskInfo = new DevExpress.XtraEditors.GroupControl();
			this.butRefreshInfo = new DevExpress.XtraEditors.SimpleButton();
			this.panContainer = new ConfigPagePanel();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
			this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
			this.splitContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panTree)).BeginInit();
			this.panTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstVolumes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panNetworkFolder)).BeginInit();
			this.panNetworkFolder.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panModifyInfo)).BeginInit();
			this.panModifyInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlModify)).BeginInit();
			this.tabControlModify.SuspendLayout();
			this.tabNoSelected.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
			this.panelControl7.SuspendLayout();
			this.tipLabelControl2.SuspendLayout();
			this.tabStorageInformation.SuspendLayout();
			this.tabPageRecordingSpace.SuspendLayout();
			this.tabRecordingOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpDiskInfo)).BeginInit();
			this.grpDiskInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
			this.panContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainerControl1
			// 
			resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
			this.splitContainerControl1.Name = "splitContainerControl1";
			this.splitContainerControl1.Panel1.Controls.Add(this.panTree);
			resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
			this.splitContainerControl1.Panel2.Controls.Add(this.panModifyInfo);
			resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
			this.splitContainerControl1.SplitterPosition = 201;
			// 
			// panTree
			// 
			this.panTree.Appearance.Options.UseFont = true;
			this.panTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panTree.Controls.Add(this.lstVolumes);
			this.panTree.Controls.Add(this.panNetworkFolder);
			resources.ApplyResources(this.panTree, "panTree");
			this.panTree.Name = "panTree";
			// 
			// lstVolumes
			// 
			this.lstVolumes.AllowCopyByDragDrop = false;
			this.lstVolumes.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("lstVolumes.Appearance.HeaderPanel.Font")));
			this.lstVolumes.Appearance.HeaderPanel.Options.UseFont = true;
			this.lstVolumes.CheckboxColumn = null;
			this.lstVolumes.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
			resources.ApplyResources(this.lstVolumes, "lstVolumes");
			this.lstVolumes.Name = "lstVolumes";
			this.lstVolumes.OptionsBehavior.DragNodes = true;
			this.lstVolumes.OptionsBehavior.Editable = false;
			this.lstVolumes.OptionsBehavior.ResizeNodes = false;
			this.lstVolumes.OptionsMenu.EnableColumnMenu = false;
			this.lstVolumes.OptionsMenu.EnableFooterMenu = false;
			this.lstVolumes.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.lstVolumes.OptionsView.ShowColumns = false;
			this.lstVolumes.OptionsView.ShowHorzLines = false;
			this.lstVolumes.OptionsView.ShowIndicator = false;
			this.lstVolumes.OptionsView.ShowVertLines = false;
			this.lstVolumes.PopupHandler = null;
			this.lstVolumes.ReadOnly = false;
			this.lstVolumes.UseCustomCellDrawing = false;
			this.lstVolumes.UseDefaultImage = true;
			this.lstVolumes.UsePreFocus = false;
			this.lstVolumes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstVolumes_MouseMove);
			this.lstVolumes.QueryNodeSelectImage += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeImageEventHandler(this.lstVolumes_QueryNodeSelectImage);
			this.lstVolumes.CheckedChanged += new System.EventHandler(this.lstVolumes_CheckedChanged);
			this.lstVolumes.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstVolumes_FocusedNodeChanged);
			// 
			// treeListColumn1
			// 
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			this.treeListColumn1.FieldName = "DisplayText";
			this.treeListColumn1.Name = "treeListColumn1";
			// 
			// panNetworkFolder
			// 
			this.panNetworkFolder.Appearance.Options.UseFont = true;
			this.panNetworkFolder.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panNetworkFolder.Controls.Add(this.lnkDeleteNetworkFolder);
			this.panNetworkFolder.Controls.Add(this.lnkNetworkFolder);
			resources.ApplyResources(this.panNetworkFolder, "panNetworkFolder");
			this.panNetworkFolder.Name = "panNetworkFolder";
			// 
			// lnkDeleteNetworkFolder
			// 
			resources.ApplyResources(this.lnkDeleteNetworkFolder, "lnkDeleteNetworkFolder");
			this.lnkDeleteNetworkFolder.Name = "lnkDeleteNetworkFolder";
			this.lnkDeleteNetworkFolder.TabStop = true;
			this.lnkDeleteNetworkFolder.Click += new System.EventHandler(this.lnkDeleteNetworkFolder_Click);
			// 
			// lnkNetworkFolder
			// 
			resources.ApplyResources(this.lnkNetworkFolder, "lnkNetworkFolder");
			this.lnkNetworkFolder.Name = "lnkNetworkFolder";
			this.lnkNetworkFolder.TabStop = true;
			this.lnkNetworkFolder.Click += new System.EventHandler(this.lnkNetworkFolder_Click);
			// 
			// panModifyInfo
			// 
			this.panModifyInfo.Appearance.Options.UseFont = true;
			this.panModifyInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panModifyInfo.Controls.Add(this.tabControlModify);
			resources.ApplyResources(this.panModifyInfo, "panModifyInfo");
			this.panModifyInfo.Name = "panModifyInfo";
			// 
			// tabControlModify
			// 
			this.tabControlModify.Appearance.Options.UseFont = true;
			this.tabControlModify.AppearancePage.Header.Options.UseFont = true;
			this.tabControlModify.AppearancePage.HeaderActive.Options.UseFont = true;
			this.tabControlModify.AppearancePage.HeaderDisabled.Options.UseFont = true;
			this.tabControlModify.AppearancePage.HeaderHotTracked.Options.UseFont = true;
			this.tabControlModify.AppearancePage.PageClient.Options.UseFont = true;
			resources.ApplyResources(this.tabControlModify, "tabControlModify");
			this.tabControlModify.Name = "tabControlModify";
			this.tabControlModify.SelectedTabPage = this.tabNoSelected;
			this.tabControlModify.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabNoSelected,
            this.tabStorageInformation,
            this.tabPageRecordingSpace,
            this.tabRecordingOptions});
			// 
			// tabNoSelected
			// 
			this.tabNoSelected.Controls.Add(this.panelControl7);
			this.tabNoSelected.Name = "tabNoSelected";
			resources.ApplyResources(this.tabNoSelected, "tabNoSelected");
			// 
			// panelControl7
			// 
			this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl7.Controls.Add(this.tipLabelControl2);
			resources.ApplyResources(this.panelControl7, "panelControl7");
			this.panelControl7.Name = "panelControl7";
			// 
			// tipLabelControl2
			// 
			resources.ApplyResources(this.tipLabelControl2, "tipLabelControl2");
			this.tipLabelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl2.Appearance.BackColor")));
			this.tipLabelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tipLabelControl2.Appearance.Font")));
			this.tipLabelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl2.Appearance.ForeColor")));
			this.tipLabelControl2.Appearance.Options.UseBackColor = true;
			this.tipLabelControl2.Appearance.Options.UseFont = true;
			this.tipLabelControl2.Appearance.Options.UseForeColor = true;
			this.tipLabelControl2.AutoMultiLine = false;
			this.tipLabelControl2.Controls.Add(this.lblTip);
			this.tipLabelControl2.LabelFont = new System.Drawing.Font("Tahoma", 9F);
			this.tipLabelControl2.LabelForeColor = System.Drawing.Color.Gray;
			this.tipLabelControl2.Name = "tipLabelControl2";
			// 
			// lblTip
			// 
			resources.ApplyResources(this.lblTip, "lblTip");
			this.lblTip.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblTip.Appearance.ForeColor")));
			this.lblTip.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblTip.Name = "lblTip";
			// 
			// tabStorageInformation
			// 
			this.tabStorageInformation.Controls.Add(this.pageVolumeInformation);
			this.tabStorageInformation.Name = "tabStorageInformation";
			resources.ApplyResources(this.tabStorageInformation, "tabStorageInformation");
			// 
			// pageVolumeInformation
			// 
			this.pageVolumeInformation.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageVolumeInformation, "pageVolumeInformation");
			this.pageVolumeInformation.Name = "pageVolumeInformation";
			// 
			// tabPageRecordingSpace
			// 
			this.tabPageRecordingSpace.Controls.Add(this.pageRecordingSpace1);
			this.tabPageRecordingSpace.Name = "tabPageRecordingSpace";
			resources.ApplyResources(this.tabPageRecordingSpace, "tabPageRecordingSpace");
			// 
			// pageRecordingSpace1
			// 
			this.pageRecordingSpace1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageRecordingSpace1, "pageRecordingSpace1");
			this.pageRecordingSpace1.Name = "pageRecordingSpace1";
			// 
			// tabRecordingOptions
			// 
			this.tabRecordingOptions.Controls.Add(this.pageRecordingOptions);
			this.tabRecordingOptions.Name = "tabRecordingOptions";
			resources.ApplyResources(this.tabRecordingOptions, "tabRecordingOptions");
			// 
			// pageRecordingOptions
			// 
			this.pageRecordingOptions.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.pageRecordingOptions, "pageRecordingOptions");
			this.pageRecordingOptions.Name = "pageRecordingOptions";
			// 
			// grpDiskInfo
			// 
			this.grpDiskInfo.Appearance.Options.UseFont = true;
			this.grpDiskInfo.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpDiskInfo.AppearanceCaption.Font")));
			this.grpDiskInfo.AppearanceCaption.Options.UseFont = true;
			this.grpDiskInfo.Controls.Add(this.splitContainerControl1);
			resources.ApplyResources(this.grpDiskInfo, "grpDiskInfo");
			this.grpDiskInfo.Name = "grpDiskInfo";
			// 
			// butRefreshInfo
			// 
			this.butRefreshInfo.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.butRefreshInfo, "butRefreshInfo");
			this.butRefreshInfo.Name = "butRefreshInfo";
			this.butRefreshInfo.Click += new System.EventHandler(this.butRefreshInfo_Click);
			// 
			// panContainer
			// 
			this.panContainer.Controls.Add(this.grpDiskInfo);
			this.panContainer.Controls.Add(this.panelControl1);
			resources.ApplyResources(this.panContainer, "panContainer");
			this.panContainer.MaximumSize = new System.Drawing.Size(900, 800);
			this.panContainer.Name = "panContainer";
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.butRefreshInfo);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			// 
			// resourceProvider1
			// 
			this.resourceProvider1.ImageCollection = this.imageCollection1;
			this.resourceProvider1.ImageList = null;
			resourceImageItem1.Icon = null;
			resourceImageItem1.Image = global::Teldalia.SharedResources.SharedResources.Etc_Warning;
			resourceImageItem1.ResourceType = null;
			this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
			// 
			// toolTipController1
			// 
			this.toolTipController1.Appearance.Options.UseFont = true;
			this.toolTipController1.AppearanceTitle.Font = ((System.Drawing.Font)(resources.GetObject("toolTipController1.AppearanceTitle.Font")));
			this.toolTipController1.AppearanceTitle.Options.UseFont = true;
			this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			// 
			// PageRecordingArchive
			// 
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.panContainer);
			this.MinimumSize = new System.Drawing.Size(902, 659);
			this.Name = "PageRecordingArchive";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
			this.splitContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panTree)).EndInit();
			this.panTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstVolumes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panNetworkFolder)).EndInit();
			this.panNetworkFolder.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panModifyInfo)).EndInit();
			this.panModifyInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControlModify)).EndInit();
			this.tabControlModify.ResumeLayout(false);
			this.tabNoSelected.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
			this.panelControl7.ResumeLayout(false);
			this.tipLabelControl2.ResumeLayout(false);
			this.tabStorageInformation.ResumeLayout(false);
			this.tabPageRecordingSpace.ResumeLayout(false);
			this.tabRecordingOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpDiskInfo)).EndInit();
			this.grpDiskInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
			this.panContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.GroupControl grpDiskInfo;
		private DevExpress.XtraEditors.SimpleButton butRefreshInfo;
		private DevExpress.XtraEditors.PanelControl panTree;
		private DevExpress.XtraEditors.PanelControl panModifyInfo;
		private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstVolumes;
		private DevExpress.XtraTab.XtraTabControl tabControlModify;
		private DevExpress.XtraTab.XtraTabPage tabNoSelected;
		private DevExpress.XtraEditors.PanelControl panelControl7;
		private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl2;
		private Teldalia.Client.Shared.Controls.MultiLineLabel lblTip;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraEditors.PanelControl panNetworkFolder;
		private System.Windows.Forms.LinkLabel lnkNetworkFolder;
		private DevExpress.XtraTab.XtraTabPage tabStorageInformation;
		private PageVolumeInformation pageVolumeInformation;
		private DevExpress.XtraTab.XtraTabPage tabPageRecordingSpace;
		private PageRecordingSpace pageRecordingSpace1;
		private ConfigPagePanel panContainer;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private System.Windows.Forms.LinkLabel lnkDeleteNetworkFolder;
		private DevExpress.XtraTab.XtraTabPage tabRecordingOptions;
		private PageRecordingOptions pageRecordingOptions;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		#endregion
	}
}
