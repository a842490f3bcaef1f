namespace Teldalia.Client.Search.Pages
{
    partial class PageSelectedCameraList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSelectedCameraList));
            Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem resourceImageItem1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceImageItem();
            this.lstSelectedCamera = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colSystemDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSystemDisplayDel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.resourceProvider1 = new Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lstSelectedCamera
            // 
            this.lstSelectedCamera.AllowCopyByDragDrop = false;
            this.lstSelectedCamera.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstSelectedCamera.CheckboxColumn = null;
            this.lstSelectedCamera.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSystemDisplayText,
            this.colSystemDisplayDel});
            resources.ApplyResources(this.lstSelectedCamera, "lstSelectedCamera");
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.lstSelectedCamera.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.lstSelectedCamera.Name = "lstSelectedCamera";
            this.lstSelectedCamera.OptionsBehavior.DragNodes = true;
            this.lstSelectedCamera.OptionsBehavior.Editable = false;
            this.lstSelectedCamera.OptionsBehavior.PopulateServiceColumns = true;
            this.lstSelectedCamera.OptionsBehavior.ResizeNodes = false;
            this.lstSelectedCamera.OptionsMenu.EnableColumnMenu = false;
            this.lstSelectedCamera.OptionsMenu.EnableFooterMenu = false;
            this.lstSelectedCamera.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSelectedCamera.OptionsView.ShowColumns = false;
            this.lstSelectedCamera.OptionsView.ShowHorzLines = false;
            this.lstSelectedCamera.OptionsView.ShowIndicator = false;
            this.lstSelectedCamera.OptionsView.ShowRoot = false;
            this.lstSelectedCamera.OptionsView.ShowVertLines = false;
            this.lstSelectedCamera.PopupHandler = null;
            this.lstSelectedCamera.ReadOnly = false;
            this.lstSelectedCamera.ToolTipController = this.toolTipController1;
            this.lstSelectedCamera.UseCustomCellDrawing = false;
            this.lstSelectedCamera.UseDefaultImage = true;
            this.lstSelectedCamera.UsePreFocus = false;
            this.lstSelectedCamera.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSelectedCamera_FocusedNodeChanged);
            // 
            // colSystemDisplayText
            // 
            this.colSystemDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colSystemDisplayText, "colSystemDisplayText");
            this.colSystemDisplayText.FieldName = "DisplayText";
            this.colSystemDisplayText.Name = "colSystemDisplayText";
            this.colSystemDisplayText.Tag = "Selected Camera";
            // 
            // colSystemDisplayDel
            // 
            resources.ApplyResources(this.colSystemDisplayDel, "colSystemDisplayDel");
            this.colSystemDisplayDel.FieldName = "Del";
            this.colSystemDisplayDel.Name = "colSystemDisplayDel";
            this.colSystemDisplayDel.OptionsColumn.AllowFocus = false;
            this.colSystemDisplayDel.OptionsColumn.AllowSize = false;
            this.colSystemDisplayDel.OptionsColumn.FixedWidth = true;
            this.colSystemDisplayDel.Tag = "Del";
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController1.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController1_BeforeShow);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // resourceProvider1
            // 
            this.resourceProvider1.ImageCollection = this.imageCollection1;
            this.resourceProvider1.ImageList = null;
            resourceImageItem1.Icon = null;
            resourceImageItem1.Image = global::Teldalia.SharedResources.SharedResources.Unassign1;
            resourceImageItem1.ResourceType = null;
            this.resourceProvider1.ResourceImages.Add(resourceImageItem1);
            // 
            // PageSelectedCameraList
            // 
            this.Controls.Add(this.lstSelectedCamera);
            this.Name = "PageSelectedCameraList";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSelectedCamera;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemDisplayText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSystemDisplayDel;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider resourceProvider1;
    }
}
