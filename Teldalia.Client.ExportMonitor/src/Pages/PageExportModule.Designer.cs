namespace Teldalia.Client.ExportMonitor.Pages
{
    partial class PageExportModule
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageExportModule));
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExportFormatText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExportDeviceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExportTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar2 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.colExportPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView2
            // 
            this.gridView2.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.ColumnFilterButton.BackColor")));
            this.gridView2.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridView2.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.Empty.BackColor")));
            this.gridView2.Appearance.Empty.Options.UseBackColor = true;
            this.gridView2.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.EvenRow.BackColor")));
            this.gridView2.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView2.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.FixedLine.BackColor")));
            this.gridView2.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridView2.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HeaderPanel.BackColor")));
            this.gridView2.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HeaderPanel.BackColor2")));
            this.gridView2.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HeaderPanel.ForeColor")));
            this.gridView2.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridView2.Appearance.HeaderPanel.GradientMode")));
            this.gridView2.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridView2.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView2.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HorzLine.BackColor")));
            this.gridView2.Appearance.HorzLine.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.HorzLine.BorderColor")));
            this.gridView2.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridView2.Appearance.HorzLine.Options.UseBorderColor = true;
            this.gridView2.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.Row.BackColor")));
            this.gridView2.Appearance.Row.Options.UseBackColor = true;
            this.gridView2.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.VertLine.BackColor")));
            this.gridView2.Appearance.VertLine.Options.UseBackColor = true;
            this.gridView2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView2.OptionsView.ShowDetailButtons = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.PaintStyleName = "Flat";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1,
            this.repositoryItemProgressBar2});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.FocusedRow.BackColor")));
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExportFormatText,
            this.colExportDeviceName,
            this.colExportPath,
            this.colExportTime,
            this.colProgress,
            this.colItemID});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowRowSizing = true;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsLayout.Columns.AddNewColumns = false;
            this.gridView1.OptionsLayout.Columns.RemoveOldColumns = false;
            this.gridView1.OptionsLayout.Columns.StoreLayout = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsNavigation.UseTabKey = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.MasterRowGetLevelDefaultView += new DevExpress.XtraGrid.Views.Grid.MasterRowGetLevelDefaultViewEventHandler(this.gridView1_MasterRowGetLevelDefaultView);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colExportFormatText
            // 
            this.colExportFormatText.AppearanceCell.Options.UseTextOptions = true;
            this.colExportFormatText.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExportFormatText.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colExportFormatText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colExportFormatText.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colExportFormatText.AppearanceHeader.Font")));
            this.colExportFormatText.AppearanceHeader.Options.UseFont = true;
            this.colExportFormatText.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportFormatText.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExportFormatText.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.colExportFormatText, "colExportFormatText");
            this.colExportFormatText.FieldName = "ExportFormatText";
            this.colExportFormatText.Name = "colExportFormatText";
            this.colExportFormatText.OptionsColumn.AllowEdit = false;
            this.colExportFormatText.OptionsColumn.AllowIncrementalSearch = false;
            this.colExportFormatText.OptionsColumn.AllowSize = false;
            this.colExportFormatText.OptionsColumn.FixedWidth = true;
            this.colExportFormatText.OptionsColumn.ReadOnly = true;
            // 
            // colExportDeviceName
            // 
            this.colExportDeviceName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colExportDeviceName.AppearanceHeader.Font")));
            this.colExportDeviceName.AppearanceHeader.Options.UseFont = true;
            this.colExportDeviceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportDeviceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExportDeviceName, "colExportDeviceName");
            this.colExportDeviceName.FieldName = "DisplayText";
            this.colExportDeviceName.Name = "colExportDeviceName";
            this.colExportDeviceName.OptionsColumn.AllowEdit = false;
            this.colExportDeviceName.OptionsColumn.FixedWidth = true;
            this.colExportDeviceName.OptionsColumn.ReadOnly = true;
            // 
            // colExportTime
            // 
            this.colExportTime.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colExportTime.AppearanceHeader.Font")));
            this.colExportTime.AppearanceHeader.Options.UseFont = true;
            this.colExportTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExportTime, "colExportTime");
            this.colExportTime.FieldName = "ExportTimeText";
            this.colExportTime.Name = "colExportTime";
            this.colExportTime.OptionsColumn.AllowEdit = false;
            this.colExportTime.OptionsColumn.FixedWidth = true;
            this.colExportTime.OptionsColumn.ReadOnly = true;
            // 
            // colProgress
            // 
            this.colProgress.AppearanceCell.Options.UseTextOptions = true;
            this.colProgress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colProgress.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colProgress.AppearanceHeader.Font")));
            this.colProgress.AppearanceHeader.Options.UseFont = true;
            this.colProgress.AppearanceHeader.Options.UseTextOptions = true;
            this.colProgress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colProgress, "colProgress");
            this.colProgress.ColumnEdit = this.repositoryItemProgressBar2;
            this.colProgress.DisplayFormat.FormatString = "{0:F2} %";
            this.colProgress.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colProgress.FieldName = "ProgressPercent";
            this.colProgress.Name = "colProgress";
            this.colProgress.OptionsColumn.AllowEdit = false;
            this.colProgress.OptionsColumn.AllowFocus = false;
            this.colProgress.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colProgress.OptionsColumn.AllowMove = false;
            this.colProgress.OptionsColumn.AllowSize = false;
            this.colProgress.OptionsColumn.FixedWidth = true;
            this.colProgress.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemProgressBar2
            // 
            this.repositoryItemProgressBar2.DisplayFormat.FormatString = "{0:F2} %";
            this.repositoryItemProgressBar2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar2.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemProgressBar2.EndColor = System.Drawing.Color.YellowGreen;
            this.repositoryItemProgressBar2.Name = "repositoryItemProgressBar2";
            resources.ApplyResources(this.repositoryItemProgressBar2, "repositoryItemProgressBar2");
            this.repositoryItemProgressBar2.PercentView = false;
            this.repositoryItemProgressBar2.ReadOnly = true;
            this.repositoryItemProgressBar2.ShowTitle = true;
            this.repositoryItemProgressBar2.Step = 1;
            // 
            // colExportPath
            // 
            this.colExportPath.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colExportPath.AppearanceHeader.Font")));
            this.colExportPath.AppearanceHeader.Options.UseFont = true;
            this.colExportPath.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportPath.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colExportPath, "colExportPath");
            this.colExportPath.FieldName = "ResultPath";
            this.colExportPath.Name = "colExportPath";
            this.colExportPath.OptionsColumn.AllowEdit = false;
            this.colExportPath.OptionsColumn.ReadOnly = true;
            // 
            // colItemID
            // 
            resources.ApplyResources(this.colItemID, "colItemID");
            this.colItemID.FieldName = "ItemID";
            this.colItemID.Name = "colItemID";
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // PageExportModule
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gridControl1);
            this.Name = "PageExportModule";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colExportFormatText;
        private DevExpress.XtraGrid.Columns.GridColumn colExportDeviceName;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colExportTime;
        private DevExpress.XtraGrid.Columns.GridColumn colProgress;
        private DevExpress.XtraGrid.Columns.GridColumn colExportPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar2;
        private DevExpress.XtraGrid.Columns.GridColumn colItemID;
    }
}
