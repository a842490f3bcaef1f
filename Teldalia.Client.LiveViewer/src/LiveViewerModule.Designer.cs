namespace Teldalia.Client.LiveViewer
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraLayout;
    using DevExpress.XtraNavBar;
    using DevExpress.XtraTab;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using Teldalia.Client.LiveViewer.Pages;
    using Teldalia.Client.Shared.Controls;
    using Teldalia.Client.Shared.Controls.DisplayControl;
    using Teldalia.Client.Shared.Controls.ImageButtonSlider;
    using Teldalia.Client.Shared.Controls.KeyMaps;
    using Teldalia.Client.Shared.Controls.ResourceProvider;
    using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
    using Teldalia.Client.Shared.Pages;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using System.Resources;
	using Teldalia.SharedResources;

    public partial class LiveViewerModule
    {
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveViewerModule));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem5 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem6 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem7 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem8 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem9 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem10 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem11 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem12 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem13 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem14 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem15 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.systemViewer1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.SystemViewer();
            this.xtraTabControlServiceView = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageAllServiceView = new DevExpress.XtraTab.XtraTabPage();
            this.viewAllServiceTreeList = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDisplayEdit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDisplayDel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPageServiceView = new DevExpress.XtraTab.XtraTabPage();
            this.viewServiceTreeList = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.viewUserTreeList = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipControllerCustomViews = new DevExpress.Utils.ToolTipController(this.components);
            this.panelTitle = new DevExpress.XtraEditors.PanelControl();
            this.cboViewType = new DevExpress.XtraEditors.LookUpEdit();
            this.displayArea = new TeldaliaPageBase();
            this.xtraTabControlView = new TeldaliaTabControl();
            this.xtraTabPageLiveView = new DevExpress.XtraTab.XtraTabPage();
            this.displayControl1 = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.panelConnectionError = new PageBRANELORConnectionError();
            this.xtraTabPageSequence = new DevExpress.XtraTab.XtraTabPage();
            this.panelConnectionErrorSeq = new PageBRANELORConnectionError();
            this.label1 = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.teldaliaTableLayoutPanel2 = new TeldaliaTableLayoutPanel();
            this.horzButtonSliderControl1 = new Teldalia.Client.Shared.Controls.ImageButtonSlider.HorzButtonSliderControl();
            this.pageAudioControl1 = new Teldalia.Client.LiveViewer.Pages.PageAudioControl();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.layoutPanelQuckAdd = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.txtNetworkAddress = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.pageDiscoverred1 = new Teldalia.Client.Shared.Pages.PageDiscoverred();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.treeListControllerEx1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutUserViewGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDiscoverredGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.navBarGroupControlContainerSequence = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupCameras = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupSequenceViews = new DevExpress.XtraNavBar.NavBarGroup();
            this.toolbarImageList = new System.Windows.Forms.ImageList(this.components);
            this.dockManagerLive = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.customBarAndDockingController1 = new CustomBarAndDockingController();
            this.toolTipControllerRelay = new DevExpress.Utils.ToolTipController(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.dockToolManager1 = new Teldalia.Client.Shared.Controls.DockToolManager(this.components);
            this.ptzKeyController1 = new Teldalia.Client.Shared.Controls.KeyMaps.PTZKeyController(this.components);
            this.tileKeyController1 = new TileKeyController(this.components);
            this.screenPTZController1 = new Teldalia.Client.Shared.Controls.DisplayControl.ScreenPTZController(this.components);
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlServiceView)).BeginInit();
            this.xtraTabControlServiceView.SuspendLayout();
            this.xtraTabPageAllServiceView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewAllServiceTreeList)).BeginInit();
            this.xtraTabPageServiceView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewServiceTreeList)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewUserTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboViewType.Properties)).BeginInit();
            this.displayArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlView)).BeginInit();
            this.xtraTabControlView.SuspendLayout();
            this.xtraTabPageLiveView.SuspendLayout();
            this.xtraTabPageSequence.SuspendLayout();
            this.panelConnectionErrorSeq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.layoutPanelQuckAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutUserViewGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDiscoverredGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.navBarControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerLive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider3)).BeginInit();
            this.SuspendLayout();
            // 
            // systemViewer1
            // 
            this.systemViewer1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.systemViewer1, "systemViewer1");
            this.systemViewer1.Name = "systemViewer1";
            this.systemViewer1.ReadOnly = false;
            this.systemViewer1.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.systemViewer1_CustomDrawNodeCell);
            this.systemViewer1.TreeMouseClick += new System.Windows.Forms.MouseEventHandler(this.systemViewer1_TreeMouseClick);
            this.systemViewer1.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.systemViewer1_CustomDrawColumnHeader);
            this.systemViewer1.ViewModeChanged += new Teldalia.Client.Shared.Interfaces.ViewModeChangedHandler(this.systemViewer1_ViewModeChanged);
            this.systemViewer1.QueryNodeSelectImage += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.QueryNodeImageEventHandler(this.systemViewer1_QueryNodeSelectImage);
            this.systemViewer1.NodeDragDropped += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeDragDropHandler(this.systemViewer1_NodeDragDropped);
            this.systemViewer1.TreeMouseLeave += new System.EventHandler(this.systemViewer1_TreeMouseLeave);
            this.systemViewer1.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.systemViewer1_TreeNodeDoubleClicked);
            this.systemViewer1.TreeKeyDown += new System.Windows.Forms.KeyEventHandler(this.systemViewer1_TreeKeyDown);
            this.systemViewer1.TreeMouseMove += new System.Windows.Forms.MouseEventHandler(this.systemViewer1_TreeMouseMove);
            // 
            // xtraTabControlServiceView
            // 
            this.xtraTabControlServiceView.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabControlServiceView.Appearance.BackColor")));
            this.xtraTabControlServiceView.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.xtraTabControlServiceView, "xtraTabControlServiceView");
            this.xtraTabControlServiceView.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.xtraTabControlServiceView.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControlServiceView.Name = "xtraTabControlServiceView";
            this.xtraTabControlServiceView.SelectedTabPage = this.xtraTabPageAllServiceView;
            this.xtraTabControlServiceView.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageAllServiceView,
            this.xtraTabPageServiceView,
            this.xtraTabPage1});
            // 
            // xtraTabPageAllServiceView
            // 
			resources.ApplyResources(this.xtraTabPageAllServiceView, "xtraTabPageAllServiceView");
            this.xtraTabPageAllServiceView.Controls.Add(this.viewAllServiceTreeList);
            this.xtraTabPageAllServiceView.Name = "xtraTabPageAllServiceView";
            // 
            // viewAllServiceTreeList
            // 
            this.viewAllServiceTreeList.AllowCopyByDragDrop = false;
            this.viewAllServiceTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewAllServiceTreeList.CheckboxColumn = null;
            this.viewAllServiceTreeList.Columns.AddRange(new TreeListColumn[] {
            this.colDisplayText,
            this.colDisplayEdit,
            this.colDisplayDel});
			resources.ApplyResources(this.viewAllServiceTreeList, "viewAllServiceTreeList");
            this.viewAllServiceTreeList.Name = "viewAllServiceTreeList";
            this.viewAllServiceTreeList.OptionsBehavior.DragNodes = true;
            this.viewAllServiceTreeList.OptionsBehavior.Editable = false;
            this.viewAllServiceTreeList.OptionsBehavior.PopulateServiceColumns = true;
            this.viewAllServiceTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewAllServiceTreeList.OptionsView.ShowColumns = false;
            this.viewAllServiceTreeList.OptionsView.ShowHorzLines = false;
            this.viewAllServiceTreeList.OptionsView.ShowIndicator = false;
            this.viewAllServiceTreeList.OptionsView.ShowVertLines = false;
            this.viewAllServiceTreeList.PopupHandler = null;
            this.viewAllServiceTreeList.PopupMenu = null;
            this.viewAllServiceTreeList.ReadOnly = false;
            this.viewAllServiceTreeList.UseCustomCellDrawing = false;
            this.viewAllServiceTreeList.UseDefaultImage = true;
            this.viewAllServiceTreeList.UsePreFocus = false;
            this.viewAllServiceTreeList.UseToolTipData = true;
            this.viewAllServiceTreeList.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.viewAllServiceTreeList.MouseMove += new MouseEventHandler(this.viewTreeList_MouseMove);
            this.viewAllServiceTreeList.MouseLeave += new EventHandler(this.viewTreeList_MouseLeave);
            this.viewAllServiceTreeList.MouseClick += new MouseEventHandler(this.viewTreeList_MouseClick);
            this.viewAllServiceTreeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.viewTreeList_CustomDrawNodeCell);
            this.viewAllServiceTreeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
            // 
            // colDisplayText
            // 
			resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.Tag = "CustomLayout";
            // 
            // colDisplayEdit
            // 
			resources.ApplyResources(this.colDisplayEdit, "colDisplayEdit");
            this.colDisplayEdit.FieldName = "Edit";
            this.colDisplayEdit.Name = "colDisplayEdit";
            this.colDisplayEdit.OptionsColumn.AllowFocus = false;
            this.colDisplayEdit.OptionsColumn.AllowSize = false;
            this.colDisplayEdit.OptionsColumn.FixedWidth = true;
            this.colDisplayEdit.Tag = "Edit";
            // 
            // colDisplayDel
            // 
			resources.ApplyResources(this.colDisplayDel, "colDisplayDel");
            this.colDisplayDel.FieldName = "Del";
            this.colDisplayDel.Name = "colDisplayDel";
            this.colDisplayDel.OptionsColumn.AllowFocus = false;
            this.colDisplayDel.OptionsColumn.AllowSize = false;
            this.colDisplayDel.OptionsColumn.FixedWidth = true;
            this.colDisplayDel.Tag = "Del";
            // 
            // xtraTabPageServiceView
            // 
            this.xtraTabPageServiceView.Controls.Add(this.viewServiceTreeList);
			resources.ApplyResources(this.xtraTabPageServiceView, "xtraTabPageServiceView");
            this.xtraTabPageServiceView.Name = "xtraTabPageServiceView";
            // 
            // viewServiceTreeList
            // 
            this.viewServiceTreeList.AllowCopyByDragDrop = false;
            this.viewServiceTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewServiceTreeList.CheckboxColumn = null;
            this.viewServiceTreeList.Columns.AddRange(new TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3});
			resources.ApplyResources(this.viewServiceTreeList, "viewServiceTreeList");
            this.viewServiceTreeList.Name = "viewServiceTreeList";
            this.viewServiceTreeList.OptionsBehavior.DragNodes = true;
            this.viewServiceTreeList.OptionsBehavior.Editable = false;
            this.viewServiceTreeList.OptionsBehavior.PopulateServiceColumns = true;
            this.viewServiceTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewServiceTreeList.OptionsView.ShowColumns = false;
            this.viewServiceTreeList.OptionsView.ShowHorzLines = false;
            this.viewServiceTreeList.OptionsView.ShowIndicator = false;
            this.viewServiceTreeList.OptionsView.ShowVertLines = false;
            this.viewServiceTreeList.PopupHandler = null;
            this.viewServiceTreeList.PopupMenu = null;
            this.viewServiceTreeList.ReadOnly = false;
            this.viewServiceTreeList.UseCustomCellDrawing = false;
            this.viewServiceTreeList.UseDefaultImage = true;
            this.viewServiceTreeList.UsePreFocus = false;
            this.viewServiceTreeList.UseToolTipData = true;
            this.viewServiceTreeList.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.viewServiceTreeList.MouseMove += new MouseEventHandler(this.viewTreeList_MouseMove);
            this.viewServiceTreeList.MouseLeave += new EventHandler(this.viewTreeList_MouseLeave);
            this.viewServiceTreeList.MouseClick += new MouseEventHandler(this.viewTreeList_MouseClick);
            this.viewServiceTreeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Tag = "CustomLayout";
            // 
            // treeListColumn2
            // 
			resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "Edit";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowFocus = false;
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            this.treeListColumn2.OptionsColumn.FixedWidth = true;
            this.treeListColumn2.Tag = "Edit";
            // 
            // treeListColumn3
            // 
			resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "Del";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowFocus = false;
            this.treeListColumn3.OptionsColumn.AllowSize = false;
            this.treeListColumn3.OptionsColumn.FixedWidth = true;
            this.treeListColumn3.Tag = "Del";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.viewUserTreeList);
			resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Name = "xtraTabPage1";
            // 
            // viewUserTreeList
            // 
            this.viewUserTreeList.AllowCopyByDragDrop = false;
            this.viewUserTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.viewUserTreeList.CheckboxColumn = null;
            this.viewUserTreeList.Columns.AddRange(new TreeListColumn[] {
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6});
			resources.ApplyResources(this.viewUserTreeList, "viewUserTreeList");
            this.viewUserTreeList.Name = "viewUserTreeList";
            this.viewUserTreeList.OptionsBehavior.DragNodes = true;
            this.viewUserTreeList.OptionsBehavior.Editable = false;
            this.viewUserTreeList.OptionsBehavior.PopulateServiceColumns = true;
            this.viewUserTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewUserTreeList.OptionsView.ShowColumns = false;
            this.viewUserTreeList.OptionsView.ShowHorzLines = false;
            this.viewUserTreeList.OptionsView.ShowIndicator = false;
            this.viewUserTreeList.OptionsView.ShowVertLines = false;
            this.viewUserTreeList.PopupHandler = null;
            this.viewUserTreeList.PopupMenu = null;
            this.viewUserTreeList.ReadOnly = false;
            this.viewUserTreeList.UseCustomCellDrawing = false;
            this.viewUserTreeList.UseDefaultImage = true;
            this.viewUserTreeList.UsePreFocus = false;
            this.viewUserTreeList.UseToolTipData = true;
            this.viewUserTreeList.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.viewUserTreeList.MouseMove += new MouseEventHandler(this.viewTreeList_MouseMove);
            this.viewUserTreeList.MouseLeave += new EventHandler(this.viewTreeList_MouseLeave);
            this.viewUserTreeList.MouseClick += new MouseEventHandler(this.viewTreeList_MouseClick);
            this.viewUserTreeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.viewTreeList_CustomDrawNodeCell);
            this.viewUserTreeList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.viewTreeList_FocusedNodeChanged);
            // 
            // treeListColumn4
            // 
			resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "DisplayText";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Tag = "CustomLayout";
            // 
            // treeListColumn5
            // 
			resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "Edit";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowFocus = false;
            this.treeListColumn5.OptionsColumn.AllowSize = false;
            this.treeListColumn5.OptionsColumn.FixedWidth = true;
            this.treeListColumn5.Tag = "Edit";
            // 
            // treeListColumn6
            // 
			resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.FieldName = "Del";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowFocus = false;
            this.treeListColumn6.OptionsColumn.AllowSize = false;
            this.treeListColumn6.OptionsColumn.FixedWidth = true;
            this.treeListColumn6.Tag = "Del";
            // 
            // toolTipControllerCustomViews
            // 
            this.toolTipControllerCustomViews.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.toolTipControllerCustomViews.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // panelTitle
            // 
            this.panelTitle.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelTitle.Appearance.BackColor")));
            this.panelTitle.Appearance.Options.UseBackColor = true;
            this.panelTitle.Controls.Add(this.cboViewType);
			resources.ApplyResources(this.panelTitle, "panelTitle");
            this.panelTitle.Name = "panelTitle";
            // 
            // cboViewType
            // 
			resources.ApplyResources(this.cboViewType, "cboViewType");
            this.cboViewType.Name = "cboViewType";
            this.cboViewType.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cboViewType.Properties.Appearance.Font")));
            this.cboViewType.Properties.Appearance.Options.UseFont = true;
            this.cboViewType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cboViewType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboViewType.Properties.Buttons"))))});
            this.cboViewType.Properties.DropDownRows = 3;
		    this.cboViewType.Properties.NullText = resources.GetString("cboViewType.Properties.NullText");
            this.cboViewType.Properties.PopupFormMinSize = new System.Drawing.Size(150, 150);
            this.cboViewType.Properties.ShowFooter = false;
            this.cboViewType.Properties.ShowHeader = false;
            // 
            // displayArea
            // 
            this.displayArea.Appearance.Options.UseFont = true;
            this.displayArea.Controls.Add(this.xtraTabControlView);
            this.displayArea.Controls.Add(this.panelControl1);
			resources.ApplyResources(this.displayArea, "displayArea");
            this.displayArea.Name = "displayArea";
            // 
            // xtraTabControlView
            // 
			resources.ApplyResources(this.xtraTabControlView, "xtraTabControlView");
            this.xtraTabControlView.Name = "xtraTabControlView";
            this.xtraTabControlView.SelectedTabPage = this.xtraTabPageLiveView;
            this.xtraTabControlView.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageLiveView,
            this.xtraTabPageSequence});
            this.xtraTabControlView.KeyDown += new KeyEventHandler(this.xtraTabControlView_KeyDown);
            // 
            // xtraTabPageLiveView
            // 
            this.xtraTabPageLiveView.Controls.Add(this.displayControl1);
            this.xtraTabPageLiveView.Controls.Add(this.panelConnectionError);
            this.xtraTabPageLiveView.Name = "xtraTabPageLiveView";
			resources.ApplyResources(this.xtraTabPageLiveView, "xtraTabPageLiveView");
            // 
            // displayControl1
            // 
            this.displayControl1.AllowDrag = true;
            this.displayControl1.AllowDrop = true;
            this.displayControl1.AutoSuspendStreaming = true;
            this.displayControl1.BaseSize = 4;
            this.displayControl1.CameraMenuTranslucentOpacity = 0.4000000059604645;
            this.displayControl1.CombineMouseEvent = false;
            this.displayControl1.CurrentPage = 1;
            this.displayControl1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.displayControl1, "displayControl1");
            this.displayControl1.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Visible;
            this.displayControl1.LayoutString = "4;";
            this.displayControl1.LoadingBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Loading;
            this.displayControl1.Name = "displayControl1";
            this.displayControl1.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Visible;
            this.displayControl1.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Visible;
            this.displayControl1.PopupHandler = null;
            this.displayControl1.PTZKeyMapEnabled = true;
            this.displayControl1.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(138)))), ((int)(((byte)(9)))));
            this.displayControl1.TileKeyMapEnabled = true;
            this.displayControl1.AllowStretchingChanged += new System.EventHandler(this.displayControl1_AllowStretchingChanged);
            this.displayControl1.SelectedTileChanged += new Teldalia.Client.Shared.Controls.DisplayControl.TileChangeHandler(this.displayControl1_SelectedTileChanged);
            this.displayControl1.CurrentPageChanged += new System.EventHandler(this.displayControl1_CurrentPageChanged);
            this.displayControl1.LayoutChanged += new System.EventHandler(this.displayControl1_LayoutChanged);
            this.displayControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.displayControl1_DragDrop);
            this.displayControl1.LockTilesChanged += new System.EventHandler(this.displayControl1_LockTilesChanged);
            this.displayControl1.DragLeave += new System.EventHandler(this.displayControl1_DragLeave);
            this.displayControl1.FixedLayoutChanged += new System.EventHandler(this.displayControl1_FixedLayoutChanged);
            this.displayControl1.ChannelAssignmentChanged += new Teldalia.Client.Shared.Controls.DisplayControl.AssignmentChangedEventHandler(this.displayControl1_ChannelAssignmentChanged);
            this.displayControl1.DragOver += new System.Windows.Forms.DragEventHandler(this.displayControl1_DragOver);
            this.displayControl1.DragDropStopVideo += new System.EventHandler(this.displayControl1_DragDropStopVideo);
            // 
            // panelConnectionError
            // 
            this.panelConnectionError.BackColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.panelConnectionError, "panelConnectionError");
            this.panelConnectionError.Name = "panelConnectionError";
            // 
            // xtraTabPageSequence
			// 
			resources.ApplyResources(this.xtraTabPageSequence, "xtraTabPageSequence");
            this.xtraTabPageSequence.Controls.Add(this.panelConnectionErrorSeq);
            this.xtraTabPageSequence.Name = "xtraTabPageSequence";
            // 
            // panelConnectionErrorSeq
            // 
            this.panelConnectionErrorSeq.BackColor = System.Drawing.Color.Red;
            this.panelConnectionErrorSeq.Controls.Add(this.label1);
			resources.ApplyResources(this.panelConnectionErrorSeq, "panelConnectionErrorSeq");
            this.panelConnectionErrorSeq.Name = "panelConnectionErrorSeq";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.teldaliaTableLayoutPanel2);
			resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // teldaliaTableLayoutPanel2
            // 
			resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.horzButtonSliderControl1, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.pageAudioControl1, 1, 0);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            // 
            // horzButtonSliderControl1
            // 
            this.horzButtonSliderControl1.AutoHideNavigatorButton = true;
			resources.ApplyResources(this.horzButtonSliderControl1, "horzButtonSliderControl1");
            this.horzButtonSliderControl1.ButtonImage = Teldalia.SharedResources.SharedResources.DisplayControl_PageButton;
            this.horzButtonSliderControl1.ButtonImage_Click = Teldalia.SharedResources.SharedResources.DisplayControl_PageButton_Click;
            this.horzButtonSliderControl1.ButtonImage_Disabled = null;
            this.horzButtonSliderControl1.ButtonImage_Over = Teldalia.SharedResources.SharedResources.DisplayControl_PageButton_Over;
            this.horzButtonSliderControl1.ButtonImageHeight = 23;
            this.horzButtonSliderControl1.ButtonImageWidth = 23;
            this.horzButtonSliderControl1.ButtonMargin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.horzButtonSliderControl1.ButtonType = Teldalia.Client.Shared.Controls.ImageButtonSlider.ButtonType.Button;
            this.horzButtonSliderControl1.MaximumValue = 1;
            this.horzButtonSliderControl1.MinimumValue = 1;
            this.horzButtonSliderControl1.Name = "horzButtonSliderControl1";
            this.horzButtonSliderControl1.VisibleButtonCount = 10;
            this.horzButtonSliderControl1.VisibleMinimumValue = 1;
            this.horzButtonSliderControl1.ButtonClick += new Teldalia.Client.Shared.Controls.ImageButtonSlider.ButtonClickEventHandler(this.horzButtonSliderControl1_ButtonClick);
            // 
            // pageAudioControl1
            // 
			resources.ApplyResources(this.pageAudioControl1, "pageAudioControl1");
            this.pageAudioControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pageAudioControl1.Appearance.BackColor")));
            this.pageAudioControl1.Appearance.Options.UseBackColor = true;
            this.pageAudioControl1.Appearance.Options.UseFont = true;
            this.pageAudioControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pageAudioControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.pageAudioControl1.Name = "pageAudioControl1";
            this.pageAudioControl1.SelectedAudio = null;
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Controls.Add(this.layoutControl1);
			resources.ApplyResources(this.navBarGroupControlContainer1, "navBarGroupControlContainer1");
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomizationMenu = false;
            this.layoutControl1.Controls.Add(this.panelControl4);
            this.layoutControl1.Controls.Add(this.panelControl3);
            this.layoutControl1.Controls.Add(this.panelControl2);
            this.layoutControl1.Controls.Add(this.systemViewer1);
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3178, 154, 398, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(this.layoutControl1_GroupExpandChanged);
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.layoutPanelQuckAdd);
			resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // layoutPanelQuckAdd
            // 
			resources.ApplyResources(this.layoutPanelQuckAdd, "layoutPanelQuckAdd");
            this.layoutPanelQuckAdd.Controls.Add(this.txtNetworkAddress, 1, 0);
            this.layoutPanelQuckAdd.Controls.Add(this.labelControl1, 0, 0);
            this.layoutPanelQuckAdd.Name = "layoutPanelQuckAdd";
            // 
            // txtNetworkAddress
            // 
			resources.ApplyResources(this.txtNetworkAddress, "txtNetworkAddress");
            this.txtNetworkAddress.Name = "txtNetworkAddress";
            this.txtNetworkAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtNetworkAddress.Properties.Buttons"))))});
            this.txtNetworkAddress.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtNetworkAddress_ButtonClick);
            this.txtNetworkAddress.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.txtNetworkAddress_CustomDisplayText);
            this.txtNetworkAddress.KeyDown += new KeyEventHandler(this.txtNetworkAddress_KeyDown);
            this.txtNetworkAddress.TextChanged += new EventHandler(this.txtNetworkAddress_TextChanged);
            // 
            // labelControl1
            // 
			resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.pageDiscoverred1);
			resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // pageDiscoverred1
            // 
			resources.ApplyResources(this.pageDiscoverred1, "pageDiscoverred1");
            this.pageDiscoverred1.Name = "pageDiscoverred1";
            this.pageDiscoverred1.NodeDoubleClicked += new System.EventHandler(this.pageDiscoverred1_NodeDoubleClicked);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.xtraTabControlServiceView);
            this.panelControl2.Controls.Add(this.treeListControllerEx1);
            this.panelControl2.Controls.Add(this.panelTitle);
			resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // treeListControllerEx1
            // 
			resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // layoutControlGroup1
            // 
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.splitterItem1,
            this.layoutUserViewGroup,
            this.layoutDiscoverredGroup,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(210, 709);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // splitterItem1
            // 
			resources.ApplyResources(this.splitterItem1, "splitterItem1");
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 301);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(210, 5);
            // 
            // layoutUserViewGroup
            // 
			resources.ApplyResources(this.layoutUserViewGroup, "layoutUserViewGroup");
			this.layoutUserViewGroup.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutUserViewGroup.ExpandButtonVisible = true;
            this.layoutUserViewGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutUserViewGroup.Location = new System.Drawing.Point(0, 511);
            this.layoutUserViewGroup.Name = "layoutUserViewGroup";
            this.layoutUserViewGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutUserViewGroup.Size = new System.Drawing.Size(210, 198);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl2;
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(204, 172);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutDiscoverredGroup
            // 
			resources.ApplyResources(this.layoutDiscoverredGroup, "layoutDiscoverredGroup");
			this.layoutDiscoverredGroup.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutDiscoverredGroup.ExpandButtonVisible = true;
            this.layoutDiscoverredGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutDiscoverredGroup.Location = new System.Drawing.Point(0, 306);
            this.layoutDiscoverredGroup.Name = "layoutDiscoverredGroup";
            this.layoutDiscoverredGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutDiscoverredGroup.Size = new System.Drawing.Size(210, 205);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl3;
			resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(204, 179);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
			resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(210, 301);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.systemViewer1;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(210, 273);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl4;
			resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 273);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 28);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(1, 28);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(210, 28);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // navBarGroupControlContainerSequence
            // 
			resources.ApplyResources(this.navBarGroupControlContainerSequence, "navBarGroupControlContainerSequence");
            this.navBarGroupControlContainerSequence.Name = "navBarGroupControlContainerSequence";
            // 
            // xtraScrollableControl1
            // 
			resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.displayArea);
            this.xtraScrollableControl1.Controls.Add(this.splitterControl1);
            this.xtraScrollableControl1.Controls.Add(this.navBarControl1);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // splitterControl1
            // 
			resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navBarGroupCameras;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainerSequence);
            this.navBarControl1.Controls.Add(this.navBarGroupControlContainer1);
			resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupCameras,
            this.navBarGroupSequenceViews});
            this.navBarControl1.HideGroupCaptions = true;
            this.navBarControl1.Name = "navBarControl1";
			this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.OptionsNavPane.ShowOverflowButton = false;
            this.navBarControl1.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarControl1.OptionsNavPane.ShowSplitter = false;
            this.navBarControl1.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
			this.navBarControl1.SmallImages = this.toolbarImageList;
            this.navBarControl1.ActiveGroupChanged += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl1_ActiveGroupChanged);
            // 
            // navBarGroupCameras
            // 
			resources.ApplyResources(this.navBarGroupCameras, "navBarGroupCameras");
            this.navBarGroupCameras.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroupCameras.Expanded = true;
            this.navBarGroupCameras.GroupClientHeight = 500;
            this.navBarGroupCameras.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupCameras.Name = "navBarGroupCameras";
            this.navBarGroupCameras.Tag = "Cameras";
            // 
            // navBarGroupSequenceViews
            // 
			resources.ApplyResources(this.navBarGroupSequenceViews, "navBarGroupSequenceViews");
            this.navBarGroupSequenceViews.ControlContainer = this.navBarGroupControlContainerSequence;
            this.navBarGroupSequenceViews.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroupSequenceViews.Name = "navBarGroupSequenceViews";
            this.navBarGroupSequenceViews.Tag = "Sequences";
            // 
            // toolbarImageList
            // 
            this.toolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarImageList.ImageStream")));
            this.toolbarImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.toolbarImageList.Images.SetKeyName(0, "");
            this.toolbarImageList.Images.SetKeyName(1, "");
            this.toolbarImageList.Images.SetKeyName(2, "");
            this.toolbarImageList.Images.SetKeyName(3, "");
            this.toolbarImageList.Images.SetKeyName(4, "");
            this.toolbarImageList.Images.SetKeyName(5, "");
            // 
            // dockManagerLive
            // 
            this.dockManagerLive.Controller = this.customBarAndDockingController1;
            this.dockManagerLive.DockingOptions.FloatOnDblClick = false;
            this.dockManagerLive.DockingOptions.ShowMaximizeButton = false;
            this.dockManagerLive.Form = this.displayArea;
            this.dockManagerLive.Images = this.toolbarImageList;
            this.dockManagerLive.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManagerLive.StartDocking += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockManagerLive_StartDocking);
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
            this.customBarAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // toolTipControllerRelay
            // 
            this.toolTipControllerRelay.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.toolTipControllerRelay.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = global::Teldalia.SharedResources.SharedResources.Relay1;
			resourceImageItem1.ResourceType = typeof(SharedResources);
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = global::Teldalia.SharedResources.SharedResources.Relayon1;
			resourceImageItem2.ResourceType = null;
			resourceImageItem3.Icon = null;
            resourceImageItem3.Image = global::Teldalia.SharedResources.SharedResources.RelayDisabled1;
			resourceImageItem3.ResourceType = null;
			resourceImageItem4.Icon = null;
            resourceImageItem4.Image = global::Teldalia.SharedResources.SharedResources.Proximity1;
			resourceImageItem4.ResourceType = typeof(SharedResources);
            resourceImageItem5.Icon = null;
            resourceImageItem5.Image = global::Teldalia.SharedResources.SharedResources.Assign1;
			resourceImageItem5.ResourceType = null;
			resourceImageItem6.Icon = null;
            resourceImageItem6.Image = global::Teldalia.SharedResources.SharedResources.Unassign1;
			resourceImageItem6.ResourceType = typeof(SharedResources);
            resourceImageItem7.Icon = null;
            resourceImageItem7.Image = global::Teldalia.SharedResources.SharedResources.Edit1;
			resourceImageItem7.ResourceType = typeof(SharedResources);
            resourceImageItem8.Icon = global::Teldalia.SharedResources.SharedResources.Camera;
            resourceImageItem8.Image = null;
			resourceImageItem8.ResourceType = typeof(SharedResources);
            resourceImageItem9.Icon = global::Teldalia.SharedResources.SharedResources.Camera_StateOK;
            resourceImageItem9.Image = null;
			resourceImageItem9.ResourceType = typeof(SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem8);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem9);
            // 
            // imageCollection1
            // 
			resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // resourceProvider2
            // 
            this.resourceProvider2.ImageCollection = null;
            this.resourceProvider2.ImageList = this.toolbarImageList;
            resourceImageItem10.Icon = global::Teldalia.SharedResources.SharedResources.Alarm;
            resourceImageItem10.Image = null;
			resourceImageItem10.ResourceType = typeof(SharedResources);
            resourceImageItem11.Icon = global::Teldalia.SharedResources.SharedResources.Search;
            resourceImageItem11.Image = null;
			resourceImageItem11.ResourceType = typeof(SharedResources);
            resourceImageItem12.Icon = global::Teldalia.SharedResources.SharedResources.PTZ;
            resourceImageItem12.Image = null;
			resourceImageItem12.ResourceType = typeof(SharedResources);
            resourceImageItem13.Icon = global::Teldalia.SharedResources.SharedResources.Hot_Spot;
            resourceImageItem13.Image = null;
			resourceImageItem13.ResourceType = typeof(SharedResources);
            resourceImageItem14.Icon = global::Teldalia.SharedResources.SharedResources.SequencesAndViews;
            resourceImageItem14.Image = null;
			resourceImageItem14.ResourceType = typeof(SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem10);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem11);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem12);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem13);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem14);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem8);
            // 
            // dockToolManager1
            // 
            this.dockToolManager1.DockManager = this.dockManagerLive;
            this.dockToolManager1.DockPanelRemoved += new Teldalia.Client.Shared.Controls.DockToolEventHandler(this.dockToolManager1_DockPanelRemoved);
            this.dockToolManager1.DockPanelAdded += new Teldalia.Client.Shared.Controls.DockToolEventHandler(this.dockToolManager1_DockPanelAdded);
            // 
            // ptzKeyController1
            // 
            this.ptzKeyController1.Enabled = true;
            this.ptzKeyController1.EnableKey = Teldalia.Client.Shared.Controls.KeyMaps.EnableKeys.Control;
            this.ptzKeyController1.TargetControl = this.displayArea;
            // 
            // tileKeyController1
            // 
            this.tileKeyController1.DisplayControl = null;
            this.tileKeyController1.Enabled = true;
            this.tileKeyController1.EnableKey = Teldalia.Client.Shared.Controls.KeyMaps.EnableKeys.Control;
            this.tileKeyController1.TargetControl = this.displayArea;
            // 
            // screenPTZController1
            // 
            this.screenPTZController1.DisplayControl = this.displayControl1;
            this.screenPTZController1.DotRadius = 4;
            this.screenPTZController1.Enabled = false;
            this.screenPTZController1.EnabledTarget = false;
            this.screenPTZController1.ForegroundColor1 = System.Drawing.Color.Yellow;
            this.screenPTZController1.ForegroundColor2 = System.Drawing.Color.LightGray;
			this.screenPTZController1.UseControlShiftKey = false;
            // 
            // imageCollection2
            // 
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // 
            // resourceProvider3
            // 
            this.resourceProvider3.ImageCollection = this.imageCollection2;
            this.resourceProvider3.ImageList = null;
            resourceImageItem15.Icon = global::Teldalia.SharedResources.SharedResources.PTZCamera_StateOK;
            resourceImageItem15.Image = null;
			resourceImageItem15.ResourceType = typeof(SharedResources);
            this.resourceProvider3.ResourceImages.Add(resourceImageItem9);
            this.resourceProvider3.ResourceImages.Add(resourceImageItem15);
            // 
            // LiveViewerModule
            // 
			this.Controls.Add(this.xtraScrollableControl1);
            this.DoubleBuffered = true;
			resources.ApplyResources(this, "$this");
            this.Name = "LiveViewerModule";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlServiceView)).EndInit();
            this.xtraTabControlServiceView.ResumeLayout(false);
            this.xtraTabPageAllServiceView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewAllServiceTreeList)).EndInit();
            this.xtraTabPageServiceView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewServiceTreeList)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewUserTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTitle)).EndInit();
            this.panelTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboViewType.Properties)).EndInit();
            this.displayArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlView)).EndInit();
            this.xtraTabControlView.ResumeLayout(false);
            this.xtraTabPageLiveView.ResumeLayout(false);
            this.xtraTabPageSequence.ResumeLayout(false);
            this.panelConnectionErrorSeq.ResumeLayout(false);
            this.panelConnectionErrorSeq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            this.teldaliaTableLayoutPanel2.PerformLayout();
            this.navBarGroupControlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.layoutPanelQuckAdd.ResumeLayout(false);
            this.layoutPanelQuckAdd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutUserViewGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDiscoverredGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.navBarControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManagerLive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customBarAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider3)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
