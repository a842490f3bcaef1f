namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageTrackingGroupLayout
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageTrackingGroupLayout));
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
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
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
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panContainer = new ConfigPagePanel();
            this.horzButtonSliderControl1 = new Teldalia.Client.Shared.Controls.ImageButtonSlider.HorzButtonSliderControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.liveView1 = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.statusImages = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAssociated)).BeginInit();
            this.tabControlAssociated.SuspendLayout();
            this.tabAssociatedSystemView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemView)).BeginInit();
            this.tabAssociatedSystemCustomGroupView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemCustomGroupView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAssociatedViews.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).BeginInit();
            this.panContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tabControlAssociated, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lookUpAssociatedViews, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(17, 59);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(235, 486);
            this.tableLayoutPanel2.TabIndex = 4;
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
            this.tabControlAssociated.Size = new System.Drawing.Size(229, 435);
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
            this.tabAssociatedSystemView.Size = new System.Drawing.Size(229, 413);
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
            this.lstAssociatedSystemView.OptionsBehavior.DragNodes = true;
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
            this.lstAssociatedSystemView.Size = new System.Drawing.Size(229, 413);
            this.lstAssociatedSystemView.TabIndex = 0;
            this.lstAssociatedSystemView.UseCustomCellDrawing = false;
            this.lstAssociatedSystemView.UseDefaultImage = true;
            this.lstAssociatedSystemView.UsePreFocus = false;
            this.lstAssociatedSystemView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.AssociatedTreeList_CustomDrawNodeCell);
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
            this.tabAssociatedSystemCustomGroupView.Size = new System.Drawing.Size(229, 414);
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
            this.lstAssociatedSystemCustomGroupView.OptionsBehavior.DragNodes = true;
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
            this.lstAssociatedSystemCustomGroupView.Size = new System.Drawing.Size(229, 414);
            this.lstAssociatedSystemCustomGroupView.TabIndex = 1;
            this.lstAssociatedSystemCustomGroupView.UseCustomCellDrawing = false;
            this.lstAssociatedSystemCustomGroupView.UseDefaultImage = true;
            this.lstAssociatedSystemCustomGroupView.UsePreFocus = false;
            this.lstAssociatedSystemCustomGroupView.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.AssociatedTreeList_CustomDrawNodeCell);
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
            this.lookUpAssociatedViews.Size = new System.Drawing.Size(229, 19);
            this.lookUpAssociatedViews.TabIndex = 1;
            this.lookUpAssociatedViews.EditValueChanged += new System.EventHandler(this.lookUpAssociatedViews_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(3, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(93, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Member Cameras";
            // 
            // panContainer
            // 
            this.panContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panContainer.Controls.Add(this.horzButtonSliderControl1);
            this.panContainer.Controls.Add(this.labelControl1);
            this.panContainer.Controls.Add(this.pageButtons1);
            this.panContainer.Controls.Add(this.liveView1);
            this.panContainer.Controls.Add(this.tableLayoutPanel2);
            this.panContainer.Location = new System.Drawing.Point(0, 0);
            this.panContainer.Name = "panContainer";
            this.panContainer.Size = new System.Drawing.Size(780, 634);
            this.panContainer.TabIndex = 5;
            this.panContainer.Validating += new System.ComponentModel.CancelEventHandler(this.PageTrackingGroupLayout_Validating);
            // 
            // horzButtonSliderControl1
            // 
            this.horzButtonSliderControl1.AutoSize = true;
            this.horzButtonSliderControl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.horzButtonSliderControl1.BackColor = System.Drawing.Color.Transparent;
            this.horzButtonSliderControl1.ButtonImage = null;
            this.horzButtonSliderControl1.ButtonImage_Click = null;
            this.horzButtonSliderControl1.ButtonImage_Disabled = null;
            this.horzButtonSliderControl1.ButtonImage_Over = null;
            this.horzButtonSliderControl1.ButtonImageHeight = 32;
            this.horzButtonSliderControl1.ButtonImageWidth = 32;
            this.horzButtonSliderControl1.ButtonMargin = new System.Windows.Forms.Padding(3);
            this.horzButtonSliderControl1.ButtonType = Teldalia.Client.Shared.Controls.ImageButtonSlider.ButtonType.Radio;
            this.horzButtonSliderControl1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.horzButtonSliderControl1.Location = new System.Drawing.Point(263, 59);
            this.horzButtonSliderControl1.MaximumValue = 10;
            this.horzButtonSliderControl1.MinimumValue = 0;
            this.horzButtonSliderControl1.Name = "horzButtonSliderControl1";
            this.horzButtonSliderControl1.RowCount = 1;
            this.horzButtonSliderControl1.Size = new System.Drawing.Size(494, 44);
            this.horzButtonSliderControl1.TabIndex = 11;
            this.horzButtonSliderControl1.VisibleButtonCount = 12;
            this.horzButtonSliderControl1.VisibleMinimumValue = 0;
            this.horzButtonSliderControl1.BeforeDrawButton += new Teldalia.Client.Shared.Controls.ImageButtonSlider.DrawButtonEventHandler(this.horzButtonSliderControl1_BeforeDrawButton);
            this.horzButtonSliderControl1.CheckedItemChanged += new System.EventHandler(this.horzButtonSliderControl1_CheckedItemChanged);
            this.horzButtonSliderControl1.ButtonClick += new Teldalia.Client.Shared.Controls.ImageButtonSlider.ButtonClickEventHandler(this.horzButtonSliderControl1_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(17, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(359, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "You can make default layout for monitoring use by RemoteClient.";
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
            this.pageButtons1.TabIndex = 8;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = true;
            this.liveView1.AllowDrop = true;
            this.liveView1.AllowPaging = false;
            this.liveView1.AllowStretching = true;
            this.liveView1.AllowViewSwitching = false;
            this.liveView1.BackColor = System.Drawing.Color.Gainsboro;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView1.CurrentPage = 1;
            this.liveView1.FixedLayout = true;
            this.liveView1.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.IsLocked = false;
            this.liveView1.LayoutString = "3;";
            this.liveView1.Location = new System.Drawing.Point(258, 107);
            this.liveView1.MaximumChannel = 128;
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.PopupHandler = null;
            this.liveView1.SelectedTile = null;
            this.liveView1.Size = new System.Drawing.Size(504, 438);
            this.liveView1.TabIndex = 6;
            this.liveView1.TileAssignmentChanged += new Teldalia.Client.Shared.Controls.DisplayControl.TileChangeHandler(this.liveView1_TileAssignmentChanged);
            this.liveView1.TileItemDropping += new Teldalia.Client.Shared.Controls.DisplayControl.TileDragEventHandler(this.liveView1_TileItemDropping);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv4;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv6;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv7;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv8;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem5.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv9;
            resourceImageItem5.Image = null;
            resourceImageItem5.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem6.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv10;
            resourceImageItem6.Image = null;
            resourceImageItem6.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem7.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv13;
            resourceImageItem7.Image = null;
            resourceImageItem7.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem8.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv16;
            resourceImageItem8.Image = null;
            resourceImageItem8.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem9.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv25;
            resourceImageItem9.Image = null;
            resourceImageItem9.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem10.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv36;
            resourceImageItem10.Image = null;
            resourceImageItem10.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            resourceImageItem11.Icon = global::Teldalia.SharedResources.SharedResources.LayoutDiv64;
            resourceImageItem11.Image = null;
            resourceImageItem11.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem5);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem6);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem7);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem8);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem9);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem10);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem11);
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
            resourceImageItem12.Icon = global::Teldalia.SharedResources.SharedResources.PTZ;
            resourceImageItem12.Image = null;
            resourceImageItem12.ResourceType = typeof(global::Teldalia.SharedResources.SharedResources);
            this.resourceProvider2.ResourceImages.Add(resourceImageItem12);
            // 
            // PageTrackingGroupLayout
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panContainer);
            this.Name = "PageTrackingGroupLayout";
            this.Size = new System.Drawing.Size(796, 637);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlAssociated)).EndInit();
            this.tabControlAssociated.ResumeLayout(false);
            this.tabAssociatedSystemView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemView)).EndInit();
            this.tabAssociatedSystemCustomGroupView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAssociatedSystemCustomGroupView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpAssociatedViews.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panContainer)).EndInit();
            this.panContainer.ResumeLayout(false);
            this.panContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraTab.XtraTabControl tabControlAssociated;
        private DevExpress.XtraTab.XtraTabPage tabAssociatedSystemView;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAssociatedSystemView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemTrackingCamera;
        private DevExpress.XtraTab.XtraTabPage tabAssociatedSystemCustomGroupView;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAssociatedSystemCustomGroupView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCustomGroupTrackingCamera;
        private DevExpress.XtraEditors.LookUpEdit lookUpAssociatedViews;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ConfigPagePanel panContainer;
        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveView1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
        private DevExpress.Utils.ImageCollection statusImages;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider2;
        private Teldalia.Client.Shared.Controls.ImageButtonSlider.HorzButtonSliderControl horzButtonSliderControl1;
    }
}
