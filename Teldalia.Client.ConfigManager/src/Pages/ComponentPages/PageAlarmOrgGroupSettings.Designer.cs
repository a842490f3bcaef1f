namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageAlarmOrgGroupSettings
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAlarmOrgGroupSettings));
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lstAlarmCategory = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colAlarmCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkAlarmAllowLog = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAlarmEventName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListController1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController();
            this.lstAlarmGroup = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarmCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAlarmAllowLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarmGroup)).BeginInit();
            this.SuspendLayout();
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
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panelControl2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelControl3, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lstAlarmGroup);
            this.panelControl2.Controls.Add(this.treeListController1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lstAlarmCategory);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // lstAlarmCategory
            // 
            this.lstAlarmCategory.AllowCopyByDragDrop = false;
            this.lstAlarmCategory.CheckboxColumn = "";
            this.lstAlarmCategory.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colAlarmCheck,
            this.colAlarmEventName});
            resources.ApplyResources(this.lstAlarmCategory, "lstAlarmCategory");
            this.lstAlarmCategory.Name = "lstAlarmCategory";
            this.lstAlarmCategory.OptionsMenu.EnableColumnMenu = false;
            this.lstAlarmCategory.OptionsMenu.EnableFooterMenu = false;
            this.lstAlarmCategory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAlarmCategory.OptionsView.ShowIndicator = false;
            this.lstAlarmCategory.OptionsView.ShowRoot = false;
            this.lstAlarmCategory.PopupHandler = null;
            this.lstAlarmCategory.ReadOnly = true;
            this.lstAlarmCategory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkAlarmAllowLog});
            this.lstAlarmCategory.UseCustomCellDrawing = false;
            this.lstAlarmCategory.UseDefaultImage = false;
            this.lstAlarmCategory.UsePreFocus = false;
            this.lstAlarmCategory.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            // 
            // colAlarmCheck
            // 
            this.colAlarmCheck.AppearanceCell.Options.UseFont = true;
            this.colAlarmCheck.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAlarmCheck.AppearanceHeader.Font")));
            this.colAlarmCheck.AppearanceHeader.Options.UseFont = true;
            this.colAlarmCheck.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlarmCheck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAlarmCheck, "colAlarmCheck");
            this.colAlarmCheck.ColumnEdit = this.checkAlarmAllowLog;
            this.colAlarmCheck.FieldName = "Checked";
            this.colAlarmCheck.Name = "colAlarmCheck";
            this.colAlarmCheck.OptionsColumn.AllowMove = false;
            this.colAlarmCheck.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAlarmCheck.OptionsColumn.FixedWidth = true;
            // 
            // checkAlarmAllowLog
            // 
            resources.ApplyResources(this.checkAlarmAllowLog, "checkAlarmAllowLog");
            this.checkAlarmAllowLog.Name = "checkAlarmAllowLog";
            this.checkAlarmAllowLog.CheckedChanged += new System.EventHandler(this.checkAlarmAllowLog_CheckedChanged);
            // 
            // colAlarmEventName
            // 
            this.colAlarmEventName.AppearanceCell.Options.UseFont = true;
            this.colAlarmEventName.AppearanceHeader.Font = ((System.Drawing.Font)(resources.GetObject("colAlarmEventName.AppearanceHeader.Font")));
            this.colAlarmEventName.AppearanceHeader.Options.UseFont = true;
            this.colAlarmEventName.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlarmEventName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAlarmEventName, "colAlarmEventName");
            this.colAlarmEventName.FieldName = "CategoryName";
            this.colAlarmEventName.Name = "colAlarmEventName";
            this.colAlarmEventName.OptionsColumn.AllowEdit = false;
            this.colAlarmEventName.OptionsColumn.AllowMove = false;
            this.colAlarmEventName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAlarmEventName.OptionsColumn.ReadOnly = true;
            this.colAlarmEventName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListController1
            // 
            this.treeListController1.AllowCustomGrouping = false;
            this.treeListController1.AllowNodeTypeSelection = false;
            resources.ApplyResources(this.treeListController1, "treeListController1");
            this.treeListController1.Name = "treeListController1";
            // 
            // lstAlarmGroup
            // 
            this.lstAlarmGroup.AllowCopyByDragDrop = false;
            this.lstAlarmGroup.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("lstFace.Appearance.HeaderPanel.Font")));
            this.lstAlarmGroup.Appearance.HeaderPanel.Options.UseFont = true;
            this.lstAlarmGroup.CheckboxColumn = null;
            this.lstAlarmGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            resources.ApplyResources(this.lstAlarmGroup, "lstAlarmGroup");
            this.lstAlarmGroup.Name = "lstAlarmGroup";
            this.lstAlarmGroup.OptionsBehavior.DragNodes = true;
            this.lstAlarmGroup.OptionsBehavior.Editable = false;
            this.lstAlarmGroup.OptionsBehavior.ResizeNodes = false;
            this.lstAlarmGroup.OptionsMenu.EnableFooterMenu = false;
            this.lstAlarmGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstAlarmGroup.OptionsView.ShowColumns = false;
            this.lstAlarmGroup.OptionsView.ShowHorzLines = false;
            this.lstAlarmGroup.OptionsView.ShowIndicator = false;
            this.lstAlarmGroup.OptionsView.ShowVertLines = false;
            this.lstAlarmGroup.PopupHandler = null;
            this.lstAlarmGroup.ReadOnly = false;
            this.lstAlarmGroup.UseCustomCellDrawing = false;
            this.lstAlarmGroup.UseDefaultImage = true;
            this.lstAlarmGroup.UsePreFocus = true;
            this.lstAlarmGroup.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            // 
            // colDisplayText
            // 
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.OptionsColumn.AllowMove = false;
            this.colDisplayText.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // PageAlarmOrgGroupSettings
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageAlarmOrgGroupSettings";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageAlarmOrgGroupSettings_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarmCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAlarmAllowLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAlarmGroup)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAlarmCategory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAlarmCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkAlarmAllowLog;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAlarmEventName;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController treeListController1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstAlarmGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
    }
}
