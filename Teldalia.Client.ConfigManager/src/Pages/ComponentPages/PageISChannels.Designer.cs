namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageISChannels
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageISChannels));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.panContainer = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.teldaliaTableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butUnassign = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.butAssign = new DevExpress.XtraEditors.SimpleButton();
            this.teldaliaTableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lookUpFindViews = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tabControlFind = new DevExpress.XtraTab.XtraTabControl();
            this.tabFindSystemView = new DevExpress.XtraTab.XtraTabPage();
            this.lstFindSystemView = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabFindSystemCustomGroupView = new DevExpress.XtraTab.XtraTabPage();
            this.lstFindSystemCustomGroupView = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.teldaliaTableLayoutPanel5 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butUnassignAllUncheck = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butUnassignAllCheck = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.treeListControllerEx1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
            this.teldaliaTableLayoutPanel4 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.teldaliaTableLayoutPanel6 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAssignAllUncheck = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAssignAllCheck = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.layoutMoveUpDown = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.butMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.lstAssignedDevices = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colAssignedChannel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAssignedName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutChannelKind = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpChannelKinds = new DevExpress.XtraEditors.LookUpEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            this.teldaliaTableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.teldaliaTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFindViews.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFind)).BeginInit();
            this.tabControlFind.SuspendLayout();
            this.tabFindSystemView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemView)).BeginInit();
            this.tabFindSystemCustomGroupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemCustomGroupView)).BeginInit();
            this.teldaliaTableLayoutPanel5.SuspendLayout();
            this.teldaliaTableLayoutPanel4.SuspendLayout();
            this.teldaliaTableLayoutPanel6.SuspendLayout();
            this.layoutMoveUpDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssignedDevices)).BeginInit();
            this.layoutChannelKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpChannelKinds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panContainer
            // 
            resources.ApplyResources(this.panContainer, "panContainer");
            this.panContainer.Controls.Add(this.teldaliaTableLayoutPanel2);
            this.panContainer.Controls.Add(this.layoutChannelKind);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.MaximumSize = new System.Drawing.Size(800, 800);
            this.panContainer.Name = "panContainer";
            // 
            // teldaliaTableLayoutPanel2
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel2, "teldaliaTableLayoutPanel2");
            this.teldaliaTableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.teldaliaTableLayoutPanel3, 0, 0);
            this.teldaliaTableLayoutPanel2.Controls.Add(this.teldaliaTableLayoutPanel4, 2, 0);
            this.teldaliaTableLayoutPanel2.Name = "teldaliaTableLayoutPanel2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.butUnassign);
            this.panel1.Controls.Add(this.butAssign);
            this.panel1.Name = "panel1";
            // 
            // butUnassign
            // 
            this.butUnassign.Appearance.Options.UseFont = true;
            this.butUnassign.ImageIndex = 0;
            this.butUnassign.ImageList = this.imageCollection1;
            resources.ApplyResources(this.butUnassign, "butUnassign");
            this.butUnassign.Name = "butUnassign";
            this.butUnassign.Click += new System.EventHandler(this.butUnassign_Click);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // butAssign
            // 
            this.butAssign.Appearance.Options.UseFont = true;
            this.butAssign.ImageIndex = 1;
            this.butAssign.ImageList = this.imageCollection1;
            this.butAssign.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.butAssign, "butAssign");
            this.butAssign.Name = "butAssign";
            this.butAssign.Click += new System.EventHandler(this.butAssign_Click);
            // 
            // teldaliaTableLayoutPanel3
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel3, "teldaliaTableLayoutPanel3");
            this.teldaliaTableLayoutPanel3.Controls.Add(this.lookUpFindViews, 0, 1);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.labelControl2, 0, 0);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.tabControlFind, 0, 3);
            this.teldaliaTableLayoutPanel3.Controls.Add(this.teldaliaTableLayoutPanel5, 0, 2);
            this.teldaliaTableLayoutPanel3.Name = "teldaliaTableLayoutPanel3";
            // 
            // lookUpFindViews
            // 
            resources.ApplyResources(this.lookUpFindViews, "lookUpFindViews");
            this.lookUpFindViews.Name = "lookUpFindViews";
            this.lookUpFindViews.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lookUpFindViews.Properties.Appearance.BackColor")));
            this.lookUpFindViews.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpFindViews.Properties.Appearance.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpFindViews.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lookUpFindViews.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpFindViews.Properties.Buttons"))))});
            this.lookUpFindViews.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpFindViews.Properties.Columns"), resources.GetString("lookUpFindViews.Properties.Columns1"))});
            this.lookUpFindViews.Properties.DisplayMember = "DisplayText";
            this.lookUpFindViews.Properties.NullText = resources.GetString("lookUpFindViews.Properties.NullText");
            this.lookUpFindViews.Properties.ShowHeader = false;
            this.lookUpFindViews.Properties.ValueMember = "Tag";
            this.lookUpFindViews.EditValueChanged += new System.EventHandler(this.lookUpFindViews_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // tabControlFind
            // 
            resources.ApplyResources(this.tabControlFind, "tabControlFind");
            this.tabControlFind.Name = "tabControlFind";
            this.tabControlFind.SelectedTabPage = this.tabFindSystemView;
            this.tabControlFind.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabFindSystemView,
            this.tabFindSystemCustomGroupView});
            // 
            // tabFindSystemView
            // 
            this.tabFindSystemView.Controls.Add(this.lstFindSystemView);
            this.tabFindSystemView.Name = "tabFindSystemView";
            resources.ApplyResources(this.tabFindSystemView, "tabFindSystemView");
            // 
            // lstFindSystemView
            // 
            this.lstFindSystemView.AllowCopyByDragDrop = false;
            this.lstFindSystemView.CheckboxColumn = null;
            this.lstFindSystemView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            resources.ApplyResources(this.lstFindSystemView, "lstFindSystemView");
            this.lstFindSystemView.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Single;
            this.lstFindSystemView.Name = "lstFindSystemView";
            this.lstFindSystemView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstFindSystemView.OptionsBehavior.DragNodes = true;
            this.lstFindSystemView.OptionsBehavior.Editable = false;
            this.lstFindSystemView.OptionsMenu.EnableColumnMenu = false;
            this.lstFindSystemView.OptionsMenu.EnableFooterMenu = false;
            this.lstFindSystemView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFindSystemView.OptionsView.ShowHorzLines = false;
            this.lstFindSystemView.OptionsView.ShowIndicator = false;
            this.lstFindSystemView.OptionsView.ShowVertLines = false;
            this.lstFindSystemView.PopupHandler = null;
            this.lstFindSystemView.PopupMenu = null;
            this.lstFindSystemView.ReadOnly = false;
            this.lstFindSystemView.UseCustomCellDrawing = false;
            this.lstFindSystemView.UseDefaultImage = true;
            this.lstFindSystemView.UsePreFocus = false;
            this.lstFindSystemView.UseToolTipData = true;
            this.lstFindSystemView.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstFindSystemView.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.FindTreeList_TreeNodeDoubleClicked);
            this.lstFindSystemView.CheckedChanged += new System.EventHandler(this.FindTreeList_CheckedChanged);
            this.lstFindSystemView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.FindTreeList_CustomDrawNodeCell);
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.OptionsColumn.AllowMove = false;
            this.colDisplayText.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tabFindSystemCustomGroupView
            // 
            this.tabFindSystemCustomGroupView.Controls.Add(this.lstFindSystemCustomGroupView);
            this.tabFindSystemCustomGroupView.Name = "tabFindSystemCustomGroupView";
            resources.ApplyResources(this.tabFindSystemCustomGroupView, "tabFindSystemCustomGroupView");
            // 
            // lstFindSystemCustomGroupView
            // 
            this.lstFindSystemCustomGroupView.AllowCopyByDragDrop = false;
            this.lstFindSystemCustomGroupView.CheckboxColumn = null;
            this.lstFindSystemCustomGroupView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            resources.ApplyResources(this.lstFindSystemCustomGroupView, "lstFindSystemCustomGroupView");
            this.lstFindSystemCustomGroupView.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Single;
            this.lstFindSystemCustomGroupView.Name = "lstFindSystemCustomGroupView";
            this.lstFindSystemCustomGroupView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstFindSystemCustomGroupView.OptionsBehavior.DragNodes = true;
            this.lstFindSystemCustomGroupView.OptionsBehavior.Editable = false;
            this.lstFindSystemCustomGroupView.OptionsMenu.EnableColumnMenu = false;
            this.lstFindSystemCustomGroupView.OptionsMenu.EnableFooterMenu = false;
            this.lstFindSystemCustomGroupView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowHorzLines = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowIndicator = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowVertLines = false;
            this.lstFindSystemCustomGroupView.PopupHandler = null;
            this.lstFindSystemCustomGroupView.PopupMenu = null;
            this.lstFindSystemCustomGroupView.ReadOnly = false;
            this.lstFindSystemCustomGroupView.UseCustomCellDrawing = false;
            this.lstFindSystemCustomGroupView.UseDefaultImage = true;
            this.lstFindSystemCustomGroupView.UsePreFocus = false;
            this.lstFindSystemCustomGroupView.UseToolTipData = true;
            this.lstFindSystemCustomGroupView.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstFindSystemCustomGroupView.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.lstFindSystemCustomGroupView_VirtualTreeGetCustomChildData);
            this.lstFindSystemCustomGroupView.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.FindTreeList_TreeNodeDoubleClicked);
            this.lstFindSystemCustomGroupView.CheckedChanged += new System.EventHandler(this.FindTreeList_CheckedChanged);
            this.lstFindSystemCustomGroupView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.FindTreeList_CustomDrawNodeCell);
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "DisplayText";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // teldaliaTableLayoutPanel5
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel5, "teldaliaTableLayoutPanel5");
            this.teldaliaTableLayoutPanel5.Controls.Add(this.butUnassignAllUncheck, 1, 0);
            this.teldaliaTableLayoutPanel5.Controls.Add(this.butUnassignAllCheck, 0, 0);
            this.teldaliaTableLayoutPanel5.Controls.Add(this.treeListControllerEx1, 2, 0);
            this.teldaliaTableLayoutPanel5.Name = "teldaliaTableLayoutPanel5";
            // 
            // butUnassignAllUncheck
            // 
            resources.ApplyResources(this.butUnassignAllUncheck, "butUnassignAllUncheck");
            this.butUnassignAllUncheck.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            this.butUnassignAllUncheck.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Click;
            this.butUnassignAllUncheck.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Disable;
            this.butUnassignAllUncheck.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Over;
            this.butUnassignAllUncheck.ButtonImage_Region = null;
            this.butUnassignAllUncheck.Name = "butUnassignAllUncheck";
            this.butUnassignAllUncheck.Click += new System.EventHandler(this.butUnassignAllUncheck_Click);
            // 
            // butUnassignAllCheck
            // 
            resources.ApplyResources(this.butUnassignAllCheck, "butUnassignAllCheck");
            this.butUnassignAllCheck.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Checked;
            this.butUnassignAllCheck.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Click;
            this.butUnassignAllCheck.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Disable;
            this.butUnassignAllCheck.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Over;
            this.butUnassignAllCheck.ButtonImage_Region = null;
            this.butUnassignAllCheck.Name = "butUnassignAllCheck";
            this.butUnassignAllCheck.Click += new System.EventHandler(this.butUnassignAllCheck_Click);
            // 
            // treeListControllerEx1
            // 
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // teldaliaTableLayoutPanel4
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel4, "teldaliaTableLayoutPanel4");
            this.teldaliaTableLayoutPanel4.Controls.Add(this.teldaliaTableLayoutPanel6, 0, 1);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.labelControl3, 0, 0);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.layoutMoveUpDown, 0, 3);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.lstAssignedDevices, 0, 2);
            this.teldaliaTableLayoutPanel4.Name = "teldaliaTableLayoutPanel4";
            // 
            // teldaliaTableLayoutPanel6
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel6, "teldaliaTableLayoutPanel6");
            this.teldaliaTableLayoutPanel6.Controls.Add(this.butAssignAllUncheck, 1, 0);
            this.teldaliaTableLayoutPanel6.Controls.Add(this.butAssignAllCheck, 0, 0);
            this.teldaliaTableLayoutPanel6.Name = "teldaliaTableLayoutPanel6";
            // 
            // butAssignAllUncheck
            // 
            this.butAssignAllUncheck.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            this.butAssignAllUncheck.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Click;
            this.butAssignAllUncheck.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Disable;
            this.butAssignAllUncheck.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Over;
            this.butAssignAllUncheck.ButtonImage_Region = null;
            resources.ApplyResources(this.butAssignAllUncheck, "butAssignAllUncheck");
            this.butAssignAllUncheck.Name = "butAssignAllUncheck";
            this.butAssignAllUncheck.Click += new System.EventHandler(this.butAssignAllUncheck_Click);
            // 
            // butAssignAllCheck
            // 
            this.butAssignAllCheck.ButtonImage = global::Teldalia.SharedResources.SharedResources.TreeList_Checked;
            this.butAssignAllCheck.ButtonImage_Click = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Click;
            this.butAssignAllCheck.ButtonImage_Disabled = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Disable;
            this.butAssignAllCheck.ButtonImage_Over = global::Teldalia.SharedResources.SharedResources.TreeList_Checked_Over;
            this.butAssignAllCheck.ButtonImage_Region = null;
            resources.ApplyResources(this.butAssignAllCheck, "butAssignAllCheck");
            this.butAssignAllCheck.Name = "butAssignAllCheck";
            this.butAssignAllCheck.Click += new System.EventHandler(this.butAssignAllCheck_Click);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // layoutMoveUpDown
            // 
            resources.ApplyResources(this.layoutMoveUpDown, "layoutMoveUpDown");
            this.layoutMoveUpDown.Controls.Add(this.butMoveUp, 0, 0);
            this.layoutMoveUpDown.Controls.Add(this.butMoveDown, 1, 0);
            this.layoutMoveUpDown.Name = "layoutMoveUpDown";
            // 
            // butMoveUp
            // 
            resources.ApplyResources(this.butMoveUp, "butMoveUp");
            this.butMoveUp.Appearance.Options.UseFont = true;
            this.butMoveUp.ImageIndex = 3;
            this.butMoveUp.ImageList = this.imageCollection1;
            this.butMoveUp.Name = "butMoveUp";
            this.butMoveUp.Click += new System.EventHandler(this.butMoveUp_Click);
            // 
            // butMoveDown
            // 
            resources.ApplyResources(this.butMoveDown, "butMoveDown");
            this.butMoveDown.Appearance.Options.UseFont = true;
            this.butMoveDown.ImageIndex = 2;
            this.butMoveDown.ImageList = this.imageCollection1;
            this.butMoveDown.Name = "butMoveDown";
            this.butMoveDown.Click += new System.EventHandler(this.butMoveDown_Click);
            // 
            // lstAssignedDevices
            // 
            this.lstAssignedDevices.AllowCopyByDragDrop = false;
            this.lstAssignedDevices.AllowDrop = true;
            this.lstAssignedDevices.CheckboxColumn = null;
            this.lstAssignedDevices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAssignedChannel,
            this.colAssignedName});
            resources.ApplyResources(this.lstAssignedDevices, "lstAssignedDevices");
            this.lstAssignedDevices.DragNodesMode = DevExpress.XtraTreeList.TreeListDragNodesMode.Single;
            this.lstAssignedDevices.Name = "lstAssignedDevices";
            this.lstAssignedDevices.OptionsBehavior.DragNodes = true;
            this.lstAssignedDevices.OptionsBehavior.Editable = false;
            this.lstAssignedDevices.OptionsMenu.EnableColumnMenu = false;
            this.lstAssignedDevices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAssignedDevices.OptionsView.ShowIndicator = false;
            this.lstAssignedDevices.OptionsView.ShowRoot = false;
            this.lstAssignedDevices.PopupHandler = null;
            this.lstAssignedDevices.PopupMenu = null;
            this.lstAssignedDevices.ReadOnly = false;
            this.lstAssignedDevices.ShowCheckBoxes = true;
            this.lstAssignedDevices.UseCustomCellDrawing = false;
            this.lstAssignedDevices.UseDefaultImage = false;
            this.lstAssignedDevices.UsePreFocus = false;
            this.lstAssignedDevices.UseToolTipData = true;
            this.lstAssignedDevices.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Normal;
            this.lstAssignedDevices.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.lstAssignedDevices_TreeNodeDoubleClicked);
            this.lstAssignedDevices.CheckedChanged += new System.EventHandler(this.lstAssignedDevices_CheckedChanged);
            this.lstAssignedDevices.NodeDragDropped += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeDragDropHandler(this.lstAssignedDevices_NodeDragDropped);
            this.lstAssignedDevices.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstAssignedDevices_FocusedNodeChanged);
            // 
            // colAssignedChannel
            // 
            resources.ApplyResources(this.colAssignedChannel, "colAssignedChannel");
            this.colAssignedChannel.FieldName = "ChannelNo";
            this.colAssignedChannel.Name = "colAssignedChannel";
            this.colAssignedChannel.OptionsColumn.AllowEdit = false;
            this.colAssignedChannel.OptionsColumn.AllowMove = false;
            this.colAssignedChannel.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAssignedChannel.OptionsColumn.AllowSize = false;
            this.colAssignedChannel.OptionsColumn.AllowSort = false;
            this.colAssignedChannel.OptionsColumn.FixedWidth = true;
            // 
            // colAssignedName
            // 
            resources.ApplyResources(this.colAssignedName, "colAssignedName");
            this.colAssignedName.FieldName = "DeviceName";
            this.colAssignedName.Name = "colAssignedName";
            this.colAssignedName.OptionsColumn.AllowEdit = false;
            this.colAssignedName.OptionsColumn.AllowMove = false;
            this.colAssignedName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAssignedName.OptionsColumn.AllowSize = false;
            this.colAssignedName.OptionsColumn.AllowSort = false;
            // 
            // layoutChannelKind
            // 
            resources.ApplyResources(this.layoutChannelKind, "layoutChannelKind");
            this.layoutChannelKind.Controls.Add(this.labelControl1, 0, 0);
            this.layoutChannelKind.Controls.Add(this.lookUpChannelKinds, 1, 0);
            this.layoutChannelKind.Name = "layoutChannelKind";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lookUpChannelKinds
            // 
            resources.ApplyResources(this.lookUpChannelKinds, "lookUpChannelKinds");
            this.lookUpChannelKinds.Name = "lookUpChannelKinds";
            this.lookUpChannelKinds.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpChannelKinds.Properties.Buttons"))))});
            this.lookUpChannelKinds.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpChannelKinds.Properties.Columns"), resources.GetString("lookUpChannelKinds.Properties.Columns1"))});
            this.lookUpChannelKinds.Properties.DisplayMember = "DisplayText";
            this.lookUpChannelKinds.Properties.NullText = resources.GetString("lookUpChannelKinds.Properties.NullText");
            this.lookUpChannelKinds.Properties.ShowHeader = false;
            this.lookUpChannelKinds.Properties.ShowLines = false;
            this.lookUpChannelKinds.Properties.ValueMember = "Tag";
            this.lookUpChannelKinds.EditValueChanged += new System.EventHandler(this.lookUpChannelKinds_EditValueChanged);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = global::Teldalia.SharedResources.SharedResources.Etc_Left;
            resourceImageItem1.ResourceType = null;
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = global::Teldalia.SharedResources.SharedResources.Etc_Right;
            resourceImageItem2.ResourceType = null;
            resourceImageItem3.Icon = null;
            resourceImageItem3.Image = global::Teldalia.SharedResources.SharedResources.Etc_DownArrow;
            resourceImageItem3.ResourceType = null;
            resourceImageItem4.Icon = null;
            resourceImageItem4.Image = global::Teldalia.SharedResources.SharedResources.Etc_UpArrow;
            resourceImageItem4.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            // 
            // PageISChannels
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.Name = "PageISChannels";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageISChannels_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            this.panContainer.PerformLayout();
            this.teldaliaTableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.teldaliaTableLayoutPanel3.ResumeLayout(false);
            this.teldaliaTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFindViews.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFind)).EndInit();
            this.tabControlFind.ResumeLayout(false);
            this.tabFindSystemView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemView)).EndInit();
            this.tabFindSystemCustomGroupView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemCustomGroupView)).EndInit();
            this.teldaliaTableLayoutPanel5.ResumeLayout(false);
            this.teldaliaTableLayoutPanel5.PerformLayout();
            this.teldaliaTableLayoutPanel4.ResumeLayout(false);
            this.teldaliaTableLayoutPanel4.PerformLayout();
            this.teldaliaTableLayoutPanel6.ResumeLayout(false);
            this.layoutMoveUpDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssignedDevices)).EndInit();
            this.layoutChannelKind.ResumeLayout(false);
            this.layoutChannelKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpChannelKinds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.ConfigManager.ConfigPagePanel panContainer;
        private Teldalia.Client.PresentationModel.ConfigManager.PmodISChannels pmodChannels;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutChannelKind;
        private DevExpress.XtraEditors.LookUpEdit lookUpChannelKinds;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel3;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel4;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton butUnassign;
        private DevExpress.XtraEditors.SimpleButton butAssign;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Shared.Controls.TeldaliaTableLayoutPanel layoutMoveUpDown;
        private DevExpress.XtraEditors.SimpleButton butMoveUp;
        private DevExpress.XtraEditors.SimpleButton butMoveDown;
        private Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAssignedDevices;
        private Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel5;
        private Shared.Controls.TeldaliaButton butUnassignAllUncheck;
        private Shared.Controls.TeldaliaButton butUnassignAllCheck;
        private Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel6;
        private Shared.Controls.TeldaliaButton butAssignAllUncheck;
        private Shared.Controls.TeldaliaButton butAssignAllCheck;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAssignedChannel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAssignedName;
        private DevExpress.XtraEditors.LookUpEdit lookUpFindViews;
        private Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx1;
        private DevExpress.XtraTab.XtraTabControl tabControlFind;
        private DevExpress.XtraTab.XtraTabPage tabFindSystemView;
        private Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstFindSystemView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraTab.XtraTabPage tabFindSystemCustomGroupView;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstFindSystemCustomGroupView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
    }
}
