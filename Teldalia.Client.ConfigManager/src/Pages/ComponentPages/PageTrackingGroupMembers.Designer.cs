namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageTrackingGroupMembers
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
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageTrackingGroupMembers));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.panContainer = new ConfigPagePanel();
            this.lookUpScenarios = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.tableLayoutPanel3 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.butRemoveMetadataGroupMembers = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.butAddMetadataGroupMembers = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.treeListController1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController();
            this.lookUpFindViews = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.tabControlFind = new DevExpress.XtraTab.XtraTabControl();
            this.tabFindSystemView = new DevExpress.XtraTab.XtraTabPage();
            this.lstFindSystemView = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabFindSystemCustomGroupView = new DevExpress.XtraTab.XtraTabPage();
            this.lstFindSystemCustomGroupView = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butSetTrackingCamera = new DevExpress.XtraEditors.SimpleButton();
            this.layoutCheck = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAllCheck = new DevExpress.XtraEditors.SimpleButton();
            this.butAllUncheck = new DevExpress.XtraEditors.SimpleButton();
            this.tabControlAssociated = new DevExpress.XtraTab.XtraTabControl();
            this.tabAssociatedSystemView = new DevExpress.XtraTab.XtraTabPage();
            this.lstAssociatedSystemView = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSystemTrackingCamera = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabAssociatedSystemCustomGroupView = new DevExpress.XtraTab.XtraTabPage();
            this.lstAssociatedSystemCustomGroupView = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCustomGroupTrackingCamera = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lookUpAssociatedViews = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblMaxMemberCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.statusImages = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpScenarios.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFindViews.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFind)).BeginInit();
            this.tabControlFind.SuspendLayout();
            this.tabFindSystemView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemView)).BeginInit();
            this.tabFindSystemCustomGroupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemCustomGroupView)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.layoutCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAssociated)).BeginInit();
            this.tabControlAssociated.SuspendLayout();
            this.tabAssociatedSystemView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemView)).BeginInit();
            this.tabAssociatedSystemCustomGroupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemCustomGroupView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAssociatedViews.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // panContainer
            // 
            this.panContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panContainer.Controls.Add(this.lookUpScenarios);
            this.panContainer.Controls.Add(this.labelControl2);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.Controls.Add(this.tableLayoutPanel3);
            this.panContainer.Location = new System.Drawing.Point(0, 0);
            this.panContainer.MaximumSize = new System.Drawing.Size(800, 800);
            this.panContainer.Name = "panContainer";
            this.panContainer.Size = new System.Drawing.Size(780, 634);
            this.panContainer.TabIndex = 0;
            // 
            // lookUpScenarios
            // 
            this.lookUpScenarios.Location = new System.Drawing.Point(88, 20);
            this.lookUpScenarios.Name = "lookUpScenarios";
            this.lookUpScenarios.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpScenarios.Properties.Appearance.Options.UseFont = true;
            this.lookUpScenarios.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpScenarios.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpScenarios.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpScenarios.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpScenarios.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpScenarios.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpScenarios.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpScenarios.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpScenarios.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpScenarios.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpScenarios.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpScenarios.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpScenarios.Properties.DisplayMember = "DisplayText";
            this.lookUpScenarios.Properties.NullText = " ";
            this.lookUpScenarios.Properties.ShowHeader = false;
            this.lookUpScenarios.Properties.ValueMember = "Tag";
            this.lookUpScenarios.Size = new System.Drawing.Size(123, 21);
            this.lookUpScenarios.TabIndex = 9;
            this.lookUpScenarios.EditValueChanged += new System.EventHandler(this.lookUpScenarios_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(24, 22);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(58, 14);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Scenario : ";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageButtons1.Location = new System.Drawing.Point(2, 595);
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.Size = new System.Drawing.Size(776, 37);
            this.pageButtons1.TabIndex = 7;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(24, 46);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(731, 510);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.butRemoveMetadataGroupMembers);
            this.panel1.Controls.Add(this.butAddMetadataGroupMembers);
            this.panel1.Location = new System.Drawing.Point(303, 213);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(125, 83);
            this.panel1.TabIndex = 6;
            // 
            // butRemoveMetadataGroupMembers
            // 
            this.butRemoveMetadataGroupMembers.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butRemoveMetadataGroupMembers.Appearance.Options.UseFont = true;
            this.butRemoveMetadataGroupMembers.ImageIndex = 0;
            this.butRemoveMetadataGroupMembers.ImageList = this.imageCollection1;
            this.butRemoveMetadataGroupMembers.Location = new System.Drawing.Point(9, 46);
            this.butRemoveMetadataGroupMembers.Name = "butRemoveMetadataGroupMembers";
            this.butRemoveMetadataGroupMembers.Size = new System.Drawing.Size(109, 23);
            this.butRemoveMetadataGroupMembers.TabIndex = 2;
            this.butRemoveMetadataGroupMembers.Text = "Remove";
            this.butRemoveMetadataGroupMembers.Click += new System.EventHandler(this.butRemoveMetadataGroupMembers_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(12, 12);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // butAddMetadataGroupMembers
            // 
            this.butAddMetadataGroupMembers.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butAddMetadataGroupMembers.Appearance.Options.UseFont = true;
            this.butAddMetadataGroupMembers.ImageIndex = 1;
            this.butAddMetadataGroupMembers.ImageList = this.imageCollection1;
            this.butAddMetadataGroupMembers.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.butAddMetadataGroupMembers.Location = new System.Drawing.Point(9, 17);
            this.butAddMetadataGroupMembers.Name = "butAddMetadataGroupMembers";
            this.butAddMetadataGroupMembers.Size = new System.Drawing.Size(109, 23);
            this.butAddMetadataGroupMembers.TabIndex = 2;
            this.butAddMetadataGroupMembers.Text = "Add";
            this.butAddMetadataGroupMembers.Click += new System.EventHandler(this.butAddMetadataGroupMembers_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.treeListController1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lookUpFindViews, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControlFind, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(294, 504);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // treeListController1
            // 
            this.treeListController1.AllowCustomGrouping = false;
            this.treeListController1.AllowNodeTypeSelection = false;
            this.treeListController1.AutoSize = true;
            this.treeListController1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.treeListController1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListController1.ImmediatelyUpdate = false;
            this.treeListController1.Location = new System.Drawing.Point(3, 45);
            this.treeListController1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.treeListController1.Name = "treeListController1";
            this.treeListController1.Size = new System.Drawing.Size(288, 64);
            this.treeListController1.TabIndex = 5;
            // 
            // lookUpFindViews
            // 
            this.lookUpFindViews.Location = new System.Drawing.Point(3, 23);
            this.lookUpFindViews.Name = "lookUpFindViews";
            this.lookUpFindViews.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lookUpFindViews.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpFindViews.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpFindViews.Properties.Appearance.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpFindViews.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpFindViews.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpFindViews.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpFindViews.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpFindViews.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpFindViews.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpFindViews.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lookUpFindViews.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpFindViews.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpFindViews.Properties.DisplayMember = "DisplayText";
            this.lookUpFindViews.Properties.NullText = " ";
            this.lookUpFindViews.Properties.ShowHeader = false;
            this.lookUpFindViews.Properties.ValueMember = "Tag";
            this.lookUpFindViews.Size = new System.Drawing.Size(288, 19);
            this.lookUpFindViews.TabIndex = 1;
            this.lookUpFindViews.EditValueChanged += new System.EventHandler(this.lookUpFindViews_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(3, 3);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(113, 14);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Find Cameras to Add";
            // 
            // tabControlFind
            // 
            this.tabControlFind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlFind.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControlFind.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabControlFind.Location = new System.Drawing.Point(3, 115);
            this.tabControlFind.Name = "tabControlFind";
            this.tabControlFind.PaintStyleName = "Flat";
            this.tabControlFind.SelectedTabPage = this.tabFindSystemView;
            this.tabControlFind.Size = new System.Drawing.Size(288, 386);
            this.tabControlFind.TabIndex = 2;
            this.tabControlFind.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabFindSystemView,
            this.tabFindSystemCustomGroupView});
            this.tabControlFind.Text = "xtraTabControl1";
            // 
            // tabFindSystemView
            // 
            this.tabFindSystemView.Controls.Add(this.lstFindSystemView);
            this.tabFindSystemView.Name = "tabFindSystemView";
            this.tabFindSystemView.Size = new System.Drawing.Size(288, 364);
            this.tabFindSystemView.Text = "SystemView";
            // 
            // lstFindSystemView
            // 
            this.lstFindSystemView.AllowCopyByDragDrop = false;
            this.lstFindSystemView.CheckboxColumn = null;
            this.lstFindSystemView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            this.lstFindSystemView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFindSystemView.Location = new System.Drawing.Point(0, 0);
            this.lstFindSystemView.Name = "lstFindSystemView";
            this.lstFindSystemView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstFindSystemView.OptionsBehavior.Editable = false;
            this.lstFindSystemView.OptionsMenu.EnableColumnMenu = false;
            this.lstFindSystemView.OptionsMenu.EnableFooterMenu = false;
            this.lstFindSystemView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFindSystemView.OptionsView.ShowColumns = false;
            this.lstFindSystemView.OptionsView.ShowHorzLines = false;
            this.lstFindSystemView.OptionsView.ShowIndicator = false;
            this.lstFindSystemView.OptionsView.ShowVertLines = false;
            this.lstFindSystemView.PopupHandler = null;
            this.lstFindSystemView.ReadOnly = false;
            this.lstFindSystemView.Size = new System.Drawing.Size(288, 364);
            this.lstFindSystemView.TabIndex = 0;
            this.lstFindSystemView.UseCustomCellDrawing = false;
            this.lstFindSystemView.UseDefaultImage = true;
            this.lstFindSystemView.UsePreFocus = false;
            this.lstFindSystemView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.FindTreeList_CustomDrawNodeCell);
            this.lstFindSystemView.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.FindTreeList_TreeNodeDoubleClicked);
            this.lstFindSystemView.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.lstSystemView_VirtualTreeGetCustomChildData);
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            this.colDisplayText.Caption = "DisplayText";
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.Visible = true;
            this.colDisplayText.VisibleIndex = 0;
            this.colDisplayText.Width = 92;
            // 
            // tabFindSystemCustomGroupView
            // 
            this.tabFindSystemCustomGroupView.Controls.Add(this.lstFindSystemCustomGroupView);
            this.tabFindSystemCustomGroupView.Name = "tabFindSystemCustomGroupView";
            this.tabFindSystemCustomGroupView.Size = new System.Drawing.Size(288, 365);
            this.tabFindSystemCustomGroupView.Text = "SystemCustomGroupView";
            // 
            // lstFindSystemCustomGroupView
            // 
            this.lstFindSystemCustomGroupView.AllowCopyByDragDrop = false;
            this.lstFindSystemCustomGroupView.CheckboxColumn = null;
            this.lstFindSystemCustomGroupView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            this.lstFindSystemCustomGroupView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFindSystemCustomGroupView.Location = new System.Drawing.Point(0, 0);
            this.lstFindSystemCustomGroupView.Name = "lstFindSystemCustomGroupView";
            this.lstFindSystemCustomGroupView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstFindSystemCustomGroupView.OptionsBehavior.Editable = false;
            this.lstFindSystemCustomGroupView.OptionsMenu.EnableColumnMenu = false;
            this.lstFindSystemCustomGroupView.OptionsMenu.EnableFooterMenu = false;
            this.lstFindSystemCustomGroupView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowColumns = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowHorzLines = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowIndicator = false;
            this.lstFindSystemCustomGroupView.OptionsView.ShowVertLines = false;
            this.lstFindSystemCustomGroupView.PopupHandler = null;
            this.lstFindSystemCustomGroupView.ReadOnly = false;
            this.lstFindSystemCustomGroupView.Size = new System.Drawing.Size(288, 365);
            this.lstFindSystemCustomGroupView.TabIndex = 1;
            this.lstFindSystemCustomGroupView.UseCustomCellDrawing = false;
            this.lstFindSystemCustomGroupView.UseDefaultImage = true;
            this.lstFindSystemCustomGroupView.UsePreFocus = false;
            this.lstFindSystemCustomGroupView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.FindTreeList_CustomDrawNodeCell);
            this.lstFindSystemCustomGroupView.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.FindTreeList_TreeNodeDoubleClicked);
            this.lstFindSystemCustomGroupView.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.lstSystemCustomGroupView_VirtualTreeGetCustomChildData);
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.treeListColumn2.AppearanceCell.Options.UseFont = true;
            this.treeListColumn2.Caption = "DisplayText";
            this.treeListColumn2.FieldName = "DisplayText";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            this.treeListColumn2.Width = 92;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.butSetTrackingCamera, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.layoutCheck, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tabControlAssociated, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lookUpAssociatedViews, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panelControl1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(434, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(294, 504);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // butSetTrackingCamera
            // 
            this.butSetTrackingCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSetTrackingCamera.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butSetTrackingCamera.Appearance.Options.UseFont = true;
            this.butSetTrackingCamera.Location = new System.Drawing.Point(3, 478);
            this.butSetTrackingCamera.Name = "butSetTrackingCamera";
            this.butSetTrackingCamera.Size = new System.Drawing.Size(230, 23);
            this.butSetTrackingCamera.TabIndex = 5;
            this.butSetTrackingCamera.Text = "Set Tracking Camera";
            this.butSetTrackingCamera.Click += new System.EventHandler(this.butSetTrackingCamera_Click);
            // 
            // layoutCheck
            // 
            this.layoutCheck.AutoSize = true;
            this.layoutCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.layoutCheck.ColumnCount = 2;
            this.layoutCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutCheck.Controls.Add(this.butAllCheck, 0, 0);
            this.layoutCheck.Controls.Add(this.butAllUncheck, 1, 0);
            this.layoutCheck.Location = new System.Drawing.Point(0, 446);
            this.layoutCheck.Margin = new System.Windows.Forms.Padding(0);
            this.layoutCheck.Name = "layoutCheck";
            this.layoutCheck.RowCount = 1;
            this.layoutCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutCheck.Size = new System.Drawing.Size(236, 29);
            this.layoutCheck.TabIndex = 7;
            // 
            // butAllCheck
            // 
            this.butAllCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butAllCheck.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butAllCheck.Appearance.Options.UseFont = true;
            this.butAllCheck.Location = new System.Drawing.Point(3, 3);
            this.butAllCheck.Name = "butAllCheck";
            this.butAllCheck.Size = new System.Drawing.Size(112, 23);
            this.butAllCheck.TabIndex = 5;
            this.butAllCheck.Text = "All Check";
            this.butAllCheck.Click += new System.EventHandler(this.butAllCheck_Click);
            // 
            // butAllUncheck
            // 
            this.butAllUncheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butAllUncheck.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butAllUncheck.Appearance.Options.UseFont = true;
            this.butAllUncheck.Location = new System.Drawing.Point(121, 3);
            this.butAllUncheck.Name = "butAllUncheck";
            this.butAllUncheck.Size = new System.Drawing.Size(112, 23);
            this.butAllUncheck.TabIndex = 6;
            this.butAllUncheck.Text = "All Uncheck";
            this.butAllUncheck.Click += new System.EventHandler(this.butAllUncheck_Click);
            // 
            // tabControlAssociated
            // 
            this.tabControlAssociated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlAssociated.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabControlAssociated.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabControlAssociated.Location = new System.Drawing.Point(3, 48);
            this.tabControlAssociated.Name = "tabControlAssociated";
            this.tabControlAssociated.PaintStyleName = "Flat";
            this.tabControlAssociated.SelectedTabPage = this.tabAssociatedSystemView;
            this.tabControlAssociated.Size = new System.Drawing.Size(288, 395);
            this.tabControlAssociated.TabIndex = 3;
            this.tabControlAssociated.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabAssociatedSystemView,
            this.tabAssociatedSystemCustomGroupView});
            this.tabControlAssociated.Text = "xtraTabControl1";
            // 
            // tabAssociatedSystemView
            // 
            this.tabAssociatedSystemView.Controls.Add(this.lstAssociatedSystemView);
            this.tabAssociatedSystemView.Name = "tabAssociatedSystemView";
            this.tabAssociatedSystemView.Size = new System.Drawing.Size(288, 373);
            this.tabAssociatedSystemView.Text = "SystemView";
            // 
            // lstAssociatedSystemView
            // 
            this.lstAssociatedSystemView.AllowCopyByDragDrop = false;
            this.lstAssociatedSystemView.CheckboxColumn = null;
            this.lstAssociatedSystemView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.colSystemTrackingCamera});
            this.lstAssociatedSystemView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAssociatedSystemView.Location = new System.Drawing.Point(0, 0);
            this.lstAssociatedSystemView.Name = "lstAssociatedSystemView";
            this.lstAssociatedSystemView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstAssociatedSystemView.OptionsBehavior.Editable = false;
            this.lstAssociatedSystemView.OptionsMenu.EnableColumnMenu = false;
            this.lstAssociatedSystemView.OptionsMenu.EnableFooterMenu = false;
            this.lstAssociatedSystemView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAssociatedSystemView.OptionsView.ShowColumns = false;
            this.lstAssociatedSystemView.OptionsView.ShowHorzLines = false;
            this.lstAssociatedSystemView.OptionsView.ShowIndicator = false;
            this.lstAssociatedSystemView.OptionsView.ShowVertLines = false;
            this.lstAssociatedSystemView.PopupHandler = null;
            this.lstAssociatedSystemView.ReadOnly = false;
            this.lstAssociatedSystemView.Size = new System.Drawing.Size(288, 373);
            this.lstAssociatedSystemView.TabIndex = 0;
            this.lstAssociatedSystemView.UseCustomCellDrawing = false;
            this.lstAssociatedSystemView.UseDefaultImage = true;
            this.lstAssociatedSystemView.UsePreFocus = false;
            this.lstAssociatedSystemView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.AssociatedTreeList_CustomDrawNodeCell);
            this.lstAssociatedSystemView.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeDoubleClicked);
            this.lstAssociatedSystemView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.AssociatedTreeList_FocusedNodeChanged);
            this.lstAssociatedSystemView.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.lstSystemView_VirtualTreeGetCustomChildData);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.treeListColumn1.AppearanceCell.Options.UseFont = true;
            this.treeListColumn1.Caption = "DisplayText";
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 92;
            // 
            // colSystemTrackingCamera
            // 
            this.colSystemTrackingCamera.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colSystemTrackingCamera.AppearanceCell.Options.UseFont = true;
            this.colSystemTrackingCamera.Caption = "IsTrackingCamera";
            this.colSystemTrackingCamera.FieldName = "IsTrackingCamera";
            this.colSystemTrackingCamera.MinWidth = 14;
            this.colSystemTrackingCamera.Name = "colSystemTrackingCamera";
            this.colSystemTrackingCamera.OptionsColumn.AllowFocus = false;
            this.colSystemTrackingCamera.OptionsColumn.AllowSize = false;
            this.colSystemTrackingCamera.OptionsColumn.FixedWidth = true;
            this.colSystemTrackingCamera.Tag = "TrackingCamera";
            this.colSystemTrackingCamera.Visible = true;
            this.colSystemTrackingCamera.VisibleIndex = 1;
            this.colSystemTrackingCamera.Width = 14;
            // 
            // tabAssociatedSystemCustomGroupView
            // 
            this.tabAssociatedSystemCustomGroupView.Controls.Add(this.lstAssociatedSystemCustomGroupView);
            this.tabAssociatedSystemCustomGroupView.Name = "tabAssociatedSystemCustomGroupView";
            this.tabAssociatedSystemCustomGroupView.Size = new System.Drawing.Size(288, 373);
            this.tabAssociatedSystemCustomGroupView.Text = "SystemCustomGroupView";
            // 
            // lstAssociatedSystemCustomGroupView
            // 
            this.lstAssociatedSystemCustomGroupView.AllowCopyByDragDrop = false;
            this.lstAssociatedSystemCustomGroupView.CheckboxColumn = null;
            this.lstAssociatedSystemCustomGroupView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn3,
            this.colCustomGroupTrackingCamera});
            this.lstAssociatedSystemCustomGroupView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAssociatedSystemCustomGroupView.Location = new System.Drawing.Point(0, 0);
            this.lstAssociatedSystemCustomGroupView.Name = "lstAssociatedSystemCustomGroupView";
            this.lstAssociatedSystemCustomGroupView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstAssociatedSystemCustomGroupView.OptionsBehavior.Editable = false;
            this.lstAssociatedSystemCustomGroupView.OptionsMenu.EnableColumnMenu = false;
            this.lstAssociatedSystemCustomGroupView.OptionsMenu.EnableFooterMenu = false;
            this.lstAssociatedSystemCustomGroupView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowColumns = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowHorzLines = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowIndicator = false;
            this.lstAssociatedSystemCustomGroupView.OptionsView.ShowVertLines = false;
            this.lstAssociatedSystemCustomGroupView.PopupHandler = null;
            this.lstAssociatedSystemCustomGroupView.ReadOnly = false;
            this.lstAssociatedSystemCustomGroupView.Size = new System.Drawing.Size(288, 373);
            this.lstAssociatedSystemCustomGroupView.TabIndex = 1;
            this.lstAssociatedSystemCustomGroupView.UseCustomCellDrawing = false;
            this.lstAssociatedSystemCustomGroupView.UseDefaultImage = true;
            this.lstAssociatedSystemCustomGroupView.UsePreFocus = false;
            this.lstAssociatedSystemCustomGroupView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.AssociatedTreeList_CustomDrawNodeCell);
            this.lstAssociatedSystemCustomGroupView.TreeNodeDoubleClicked += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.AssociatedTreeList_TreeNodeDoubleClicked);
            this.lstAssociatedSystemCustomGroupView.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.AssociatedTreeList_FocusedNodeChanged);
            this.lstAssociatedSystemCustomGroupView.VirtualTreeGetCustomChildData += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.VirtualTreeGetCustomChildDataEventHandler(this.lstSystemCustomGroupView_VirtualTreeGetCustomChildData);
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.treeListColumn3.AppearanceCell.Options.UseFont = true;
            this.treeListColumn3.Caption = "DisplayText";
            this.treeListColumn3.FieldName = "DisplayText";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 0;
            this.treeListColumn3.Width = 92;
            // 
            // colCustomGroupTrackingCamera
            // 
            this.colCustomGroupTrackingCamera.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 9F);
            this.colCustomGroupTrackingCamera.AppearanceCell.Options.UseFont = true;
            this.colCustomGroupTrackingCamera.Caption = "IsTrackingCamera";
            this.colCustomGroupTrackingCamera.FieldName = "IsTrackingCamera";
            this.colCustomGroupTrackingCamera.MinWidth = 14;
            this.colCustomGroupTrackingCamera.Name = "colCustomGroupTrackingCamera";
            this.colCustomGroupTrackingCamera.OptionsColumn.AllowFocus = false;
            this.colCustomGroupTrackingCamera.OptionsColumn.AllowSize = false;
            this.colCustomGroupTrackingCamera.OptionsColumn.FixedWidth = true;
            this.colCustomGroupTrackingCamera.Tag = "TrackingCamera";
            this.colCustomGroupTrackingCamera.Visible = true;
            this.colCustomGroupTrackingCamera.VisibleIndex = 1;
            this.colCustomGroupTrackingCamera.Width = 14;
            // 
            // lookUpAssociatedViews
            // 
            this.lookUpAssociatedViews.Location = new System.Drawing.Point(3, 23);
            this.lookUpAssociatedViews.Name = "lookUpAssociatedViews";
            this.lookUpAssociatedViews.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lookUpAssociatedViews.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpAssociatedViews.Properties.Appearance.Options.UseBackColor = true;
            this.lookUpAssociatedViews.Properties.Appearance.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpAssociatedViews.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpAssociatedViews.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpAssociatedViews.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpAssociatedViews.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpAssociatedViews.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpAssociatedViews.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lookUpAssociatedViews.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpAssociatedViews.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name2", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpAssociatedViews.Properties.DisplayMember = "DisplayText";
            this.lookUpAssociatedViews.Properties.NullText = " ";
            this.lookUpAssociatedViews.Properties.ShowHeader = false;
            this.lookUpAssociatedViews.Properties.ValueMember = "Tag";
            this.lookUpAssociatedViews.Size = new System.Drawing.Size(288, 19);
            this.lookUpAssociatedViews.TabIndex = 1;
            this.lookUpAssociatedViews.EditValueChanged += new System.EventHandler(this.lookUpAssociatedViews_EditValueChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.AutoSize = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblMaxMemberCount);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(294, 20);
            this.panelControl1.TabIndex = 8;
            // 
            // lblMaxMemberCount
            // 
            this.lblMaxMemberCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaxMemberCount.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblMaxMemberCount.Appearance.Options.UseFont = true;
            this.lblMaxMemberCount.Location = new System.Drawing.Point(229, 3);
            this.lblMaxMemberCount.Name = "lblMaxMemberCount";
            this.lblMaxMemberCount.Size = new System.Drawing.Size(62, 14);
            this.lblMaxMemberCount.TabIndex = 1;
            this.lblMaxMemberCount.Text = "(Max : {0})";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(93, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Member Cameras";
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Left;
            resourceImageItem1.ResourceType = null;
            resourceImageItem2.Icon = null;
            resourceImageItem2.Image = Teldalia.SharedResources.SharedResources.ImageButtonSlider_Right;
            resourceImageItem2.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            // 
            // statusImages
            // 
            this.statusImages.ImageSize = new System.Drawing.Size(14, 14);
            this.statusImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("statusImages.ImageStream")));
            // 
            // resourceProvider2
            // 
            this.resourceProvider2.ImageCollection = this.statusImages;
            this.resourceProvider2.ImageList = null;
            resourceImageItem3.Icon = Teldalia.SharedResources.SharedResources.PTZ;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem3);
            // 
            // PageTrackingGroupMembers
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.Name = "PageTrackingGroupMembers";
            this.Size = new System.Drawing.Size(796, 637);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageTrackingGroupMembers_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            this.panContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpScenarios.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpFindViews.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFind)).EndInit();
            this.tabControlFind.ResumeLayout(false);
            this.tabFindSystemView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemView)).EndInit();
            this.tabFindSystemCustomGroupView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstFindSystemCustomGroupView)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.layoutCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAssociated)).EndInit();
            this.tabControlAssociated.ResumeLayout(false);
            this.tabAssociatedSystemView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemView)).EndInit();
            this.tabAssociatedSystemCustomGroupView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemCustomGroupView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAssociatedViews.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ConfigPagePanel panContainer;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton butRemoveMetadataGroupMembers;
        private DevExpress.XtraEditors.SimpleButton butAddMetadataGroupMembers;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController treeListController1;
        private DevExpress.XtraEditors.LookUpEdit lookUpFindViews;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraTab.XtraTabControl tabControlFind;
        private DevExpress.XtraTab.XtraTabPage tabFindSystemView;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstFindSystemView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraTab.XtraTabPage tabFindSystemCustomGroupView;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstFindSystemCustomGroupView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel layoutCheck;
        private DevExpress.XtraEditors.SimpleButton butAllCheck;
        private DevExpress.XtraEditors.SimpleButton butAllUncheck;
        private DevExpress.XtraTab.XtraTabControl tabControlAssociated;
        private DevExpress.XtraTab.XtraTabPage tabAssociatedSystemView;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAssociatedSystemView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTab.XtraTabPage tabAssociatedSystemCustomGroupView;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAssociatedSystemCustomGroupView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.LookUpEdit lookUpAssociatedViews;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private DevExpress.XtraEditors.SimpleButton butSetTrackingCamera;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemTrackingCamera;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCustomGroupTrackingCamera;
        private DevExpress.Utils.ImageCollection statusImages;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblMaxMemberCount;
        private DevExpress.XtraEditors.LookUpEdit lookUpScenarios;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
