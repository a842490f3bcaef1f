namespace Teldalia.Client.ConfigManager.Pages.GroupPages
{
    partial class PageScheduleGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageScheduleGroup));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem2 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem3 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem4 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.lstSchedule = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colScheduleDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barNodeManage = new DevExpress.XtraBars.Bar();
            this.barButtonAddItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barButtonDeleteItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lstTemplateSchedule = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colTemplateDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTemplateSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lstSchedule
            // 
            this.lstSchedule.AllowCopyByDragDrop = false;
            this.lstSchedule.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("lstSchedule.Appearance.HeaderPanel.Font")));
            this.lstSchedule.Appearance.HeaderPanel.Options.UseFont = true;
            this.lstSchedule.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstSchedule.CheckboxColumn = null;
            this.lstSchedule.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colScheduleDisplayText});
            resources.ApplyResources(this.lstSchedule, "lstSchedule");
            this.lstSchedule.Name = "lstSchedule";
            this.lstSchedule.OptionsBehavior.DragNodes = true;
            this.lstSchedule.OptionsBehavior.Editable = false;
            this.lstSchedule.OptionsBehavior.ResizeNodes = false;
            this.lstSchedule.OptionsMenu.EnableColumnMenu = false;
            this.lstSchedule.OptionsMenu.EnableFooterMenu = false;
            this.lstSchedule.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSchedule.OptionsView.ShowColumns = false;
            this.lstSchedule.OptionsView.ShowHorzLines = false;
            this.lstSchedule.OptionsView.ShowIndicator = false;
            this.lstSchedule.OptionsView.ShowRoot = false;
            this.lstSchedule.OptionsView.ShowVertLines = false;
            this.lstSchedule.PopupHandler = null;
            this.lstSchedule.ReadOnly = false;
            this.lstSchedule.UseCustomCellDrawing = false;
            this.lstSchedule.UseDefaultImage = true;
            this.lstSchedule.UsePreFocus = true;
            this.lstSchedule.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyDown);
            // 
            // colScheduleDisplayText
            // 
            resources.ApplyResources(this.colScheduleDisplayText, "colScheduleDisplayText");
            this.colScheduleDisplayText.FieldName = "DisplayText";
            this.colScheduleDisplayText.Name = "colScheduleDisplayText";
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barNodeManage});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonAddItem,
            this.barButtonDeleteItem});
            this.barManager1.LargeImages = this.imageCollection1;
            this.barManager1.MaxItemId = 3;
            this.barManager1.StatusBar = this.barNodeManage;
            // 
            // barNodeManage
            // 
            this.barNodeManage.BarName = "NodeManage";
            this.barNodeManage.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barNodeManage.DockCol = 0;
            this.barNodeManage.DockRow = 0;
            this.barNodeManage.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barNodeManage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteItem)});
            this.barNodeManage.OptionsBar.AllowQuickCustomization = false;
            this.barNodeManage.OptionsBar.DisableClose = true;
            this.barNodeManage.OptionsBar.DisableCustomization = true;
            this.barNodeManage.OptionsBar.DrawDragBorder = false;
            this.barNodeManage.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barNodeManage, "barNodeManage");
            // 
            // barButtonAddItem
            // 
            this.barButtonAddItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonAddItem, "barButtonAddItem");
            this.barButtonAddItem.Id = 0;
            this.barButtonAddItem.ImageIndex = 0;
            this.barButtonAddItem.ImageIndexDisabled = 1;
            this.barButtonAddItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert));
            this.barButtonAddItem.LargeImageIndex = 0;
            this.barButtonAddItem.LargeImageIndexDisabled = 1;
            this.barButtonAddItem.Name = "barButtonAddItem";
            this.barButtonAddItem.ShowCaptionOnBar = false;
            this.barButtonAddItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddItem_ItemClick);
            // 
            // barButtonDeleteItem
            // 
            resources.ApplyResources(this.barButtonDeleteItem, "barButtonDeleteItem");
            this.barButtonDeleteItem.Id = 1;
            this.barButtonDeleteItem.ImageIndex = 2;
            this.barButtonDeleteItem.ImageIndexDisabled = 3;
            this.barButtonDeleteItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete));
            this.barButtonDeleteItem.LargeImageIndex = 2;
            this.barButtonDeleteItem.LargeImageIndexDisabled = 3;
            this.barButtonDeleteItem.Name = "barButtonDeleteItem";
            this.barButtonDeleteItem.ShowCaptionOnBar = false;
            this.barButtonDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.lstSchedule);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.lstTemplateSchedule);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // lstTemplateSchedule
            // 
            this.lstTemplateSchedule.AllowCopyByDragDrop = false;
            this.lstTemplateSchedule.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("lstTemplateSchedule.Appearance.HeaderPanel.Font")));
            this.lstTemplateSchedule.Appearance.HeaderPanel.Options.UseFont = true;
            this.lstTemplateSchedule.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstTemplateSchedule.CheckboxColumn = null;
            this.lstTemplateSchedule.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colTemplateDisplayText});
            resources.ApplyResources(this.lstTemplateSchedule, "lstTemplateSchedule");
            this.lstTemplateSchedule.Name = "lstTemplateSchedule";
            this.lstTemplateSchedule.OptionsBehavior.DragNodes = true;
            this.lstTemplateSchedule.OptionsBehavior.Editable = false;
            this.lstTemplateSchedule.OptionsBehavior.ResizeNodes = false;
            this.lstTemplateSchedule.OptionsMenu.EnableColumnMenu = false;
            this.lstTemplateSchedule.OptionsMenu.EnableFooterMenu = false;
            this.lstTemplateSchedule.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstTemplateSchedule.OptionsView.ShowColumns = false;
            this.lstTemplateSchedule.OptionsView.ShowHorzLines = false;
            this.lstTemplateSchedule.OptionsView.ShowIndicator = false;
            this.lstTemplateSchedule.OptionsView.ShowRoot = false;
            this.lstTemplateSchedule.OptionsView.ShowVertLines = false;
            this.lstTemplateSchedule.PopupHandler = null;
            this.lstTemplateSchedule.ReadOnly = false;
            this.lstTemplateSchedule.UseCustomCellDrawing = false;
            this.lstTemplateSchedule.UseDefaultImage = true;
            this.lstTemplateSchedule.UsePreFocus = true;
            this.lstTemplateSchedule.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyDown);
            // 
            // colTemplateDisplayText
            // 
            resources.ApplyResources(this.colTemplateDisplayText, "colTemplateDisplayText");
            this.colTemplateDisplayText.FieldName = "DisplayText";
            this.colTemplateDisplayText.Name = "colTemplateDisplayText";
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = Teldalia.SharedResources.SharedResources.TreeList_AddNode1;
            resourceImageItem1.Image = null;
            resourceImageItem1.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem2.Icon = Teldalia.SharedResources.SharedResources.TreeList_DisabledAddNode1;
            resourceImageItem2.Image = null;
            resourceImageItem2.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem3.Icon = Teldalia.SharedResources.SharedResources.TreeList_DelNode1;
            resourceImageItem3.Image = null;
            resourceImageItem3.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            resourceImageItem4.Icon = Teldalia.SharedResources.SharedResources.TreeList_DisabledDelNode1;
            resourceImageItem4.Image = null;
            resourceImageItem4.ResourceType = typeof(Teldalia.SharedResources.SharedResources);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem2);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem3);
            this.resourceProvider1.ResourceImages.Add(resourceImageItem4);
            // 
            // PageScheduleGroup
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("PageScheduleGroup.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PageScheduleGroup";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.PageScheduleGroup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lstSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstTemplateSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSchedule;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar barNodeManage;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonAddItem;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonDeleteItem;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstTemplateSchedule;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colScheduleDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTemplateDisplayText;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
    }
}
