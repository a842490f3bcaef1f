namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageSitePermissions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSitePermissions));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.splitContainerControlEx1 = new Teldalia.Client.Shared.Controls.SplitContainerControlEx(this.components);
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.treeListControllerEx1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.butAllDeny = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllAllow = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.butAllInherited = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.lstSiteView = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnResetToDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.panelSitePermissionText = new DevExpress.XtraEditors.PanelControl();
            this.paramLabelAccessLevels = new Teldalia.Client.Shared.Controls.ParameterLabel();
            this.paramLabelNoPermission = new Teldalia.Client.Shared.Controls.ParameterLabel();
            this.lstPermissions = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAccessLevel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colPermissionName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIsInherited = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.AccessLevelEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.paramLabelCheckSites = new Teldalia.Client.Shared.Controls.ParameterLabel();
            this.helpTipIcon1 = new Teldalia.Client.Shared.Controls.HelpTipIcon();
            this.panelContainer = new ConfigPagePanel();
            this.chkDefaultAccessSite = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlEx1)).BeginInit();
            this.splitContainerControlEx1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSiteView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSitePermissionText)).BeginInit();
            this.panelSitePermissionText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccessLevelEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).BeginInit();
            this.panelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultAccessSite.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlEx1
            // 
            resources.ApplyResources(this.splitContainerControlEx1, "splitContainerControlEx1");
            this.splitContainerControlEx1.Name = "splitContainerControlEx1";
            this.splitContainerControlEx1.Panel1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.splitContainerControlEx1.Panel1, "splitContainerControlEx1.Panel1");
            this.splitContainerControlEx1.Panel2.Controls.Add(this.btnResetToDefaults);
            this.splitContainerControlEx1.Panel2.Controls.Add(this.panelSitePermissionText);
            this.splitContainerControlEx1.Panel2.Controls.Add(this.lstPermissions);
            resources.ApplyResources(this.splitContainerControlEx1.Panel2, "splitContainerControlEx1.Panel2");
            this.splitContainerControlEx1.SplitterPosition = 209;
            this.splitContainerControlEx1.SplitterWidth = 5;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.treeListControllerEx1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.teldaliaTableLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lstSiteView, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // treeListControllerEx1
            // 
            resources.ApplyResources(this.treeListControllerEx1, "treeListControllerEx1");
            this.treeListControllerEx1.Name = "treeListControllerEx1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllDeny, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllAllow, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.butAllInherited, 2, 0);
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // butAllDeny
            // 
            this.butAllDeny.ButtonImage = Teldalia.SharedResources.SharedResources.TreeList_Unchecked;
            this.butAllDeny.ButtonImage_Click = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Click;
            this.butAllDeny.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Disable;
            this.butAllDeny.ButtonImage_Over = Teldalia.SharedResources.SharedResources.TreeList_Unchecked_Over;
            this.butAllDeny.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllDeny, "butAllDeny");
            this.butAllDeny.Name = "butAllDeny";
            this.butAllDeny.Click += new System.EventHandler(this.butAllDeny_Click);
            // 
            // butAllAllow
            // 
            this.butAllAllow.ButtonImage = Teldalia.SharedResources.SharedResources.TreeList_Checked;
            this.butAllAllow.ButtonImage_Click = Teldalia.SharedResources.SharedResources.TreeList_Checked_Click;
            this.butAllAllow.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.TreeList_Checked_Disable;
            this.butAllAllow.ButtonImage_Over = Teldalia.SharedResources.SharedResources.TreeList_Checked_Over;
            this.butAllAllow.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllAllow, "butAllAllow");
            this.butAllAllow.Name = "butAllAllow";
            this.butAllAllow.Click += new System.EventHandler(this.butAllAllow_Click);
            // 
            // butAllInherited
            // 
            this.butAllInherited.ButtonImage = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked;
            this.butAllInherited.ButtonImage_Click = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Click;
            this.butAllInherited.ButtonImage_Disabled = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Disable;
            this.butAllInherited.ButtonImage_Over = Teldalia.SharedResources.SharedResources.TreeList_Grayed_Checked_Over;
            this.butAllInherited.ButtonImage_Region = null;
            resources.ApplyResources(this.butAllInherited, "butAllInherited");
            this.butAllInherited.Name = "butAllInherited";
            this.butAllInherited.Click += new System.EventHandler(this.butAllInherited_Click);
            // 
            // lstSiteView
            // 
            this.lstSiteView.AllowCopyByDragDrop = false;
            this.lstSiteView.CheckboxColumn = null;
            this.lstSiteView.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            resources.ApplyResources(this.lstSiteView, "lstSiteView");
            this.lstSiteView.Name = "lstSiteView";
            this.lstSiteView.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstSiteView.OptionsBehavior.Editable = false;
            this.lstSiteView.OptionsMenu.EnableColumnMenu = false;
            this.lstSiteView.OptionsMenu.EnableFooterMenu = false;
            this.lstSiteView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSiteView.OptionsView.ShowColumns = false;
            this.lstSiteView.OptionsView.ShowHorzLines = false;
            this.lstSiteView.OptionsView.ShowIndicator = false;
            this.lstSiteView.OptionsView.ShowVertLines = false;
            this.lstSiteView.PopupHandler = null;
            this.lstSiteView.PopupMenu = null;
            this.lstSiteView.ReadOnly = false;
            this.lstSiteView.UseCustomCellDrawing = false;
            this.lstSiteView.UseDefaultImage = true;
            this.lstSiteView.UsePreFocus = false;
            this.lstSiteView.UseToolTipData = true;
            this.lstSiteView.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstSiteView.CheckedChanged += new System.EventHandler(this.lstSiteView_CheckedChanged);
            this.lstSiteView.TreeNodeSelected += new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeEventHandler(this.lstSiteView_TreeNodeSelected);
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            // 
            // btnResetToDefaults
            // 
            resources.ApplyResources(this.btnResetToDefaults, "btnResetToDefaults");
            this.btnResetToDefaults.Name = "btnResetToDefaults";
            this.btnResetToDefaults.Click += new System.EventHandler(this.btnResetToDefaults_Click);
            // 
            // panelSitePermissionText
            // 
            resources.ApplyResources(this.panelSitePermissionText, "panelSitePermissionText");
            this.panelSitePermissionText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelSitePermissionText.Controls.Add(this.paramLabelAccessLevels);
            this.panelSitePermissionText.Controls.Add(this.paramLabelNoPermission);
            this.panelSitePermissionText.Name = "panelSitePermissionText";
            // 
            // paramLabelAccessLevels
            // 
            this.paramLabelAccessLevels.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.paramLabelAccessLevels, "paramLabelAccessLevels");
            this.paramLabelAccessLevels.Name = "paramLabelAccessLevels";
            // 
            // paramLabelNoPermission
            // 
            this.paramLabelNoPermission.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.paramLabelNoPermission, "paramLabelNoPermission");
            this.paramLabelNoPermission.Name = "paramLabelNoPermission";
            // 
            // lstPermissions
            // 
            this.lstPermissions.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstPermissions, "lstPermissions");
            this.lstPermissions.Appearance.HeaderPanel.Options.UseFont = true;
            this.lstPermissions.CheckboxColumn = null;
            this.lstPermissions.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colID,
            this.colAccessLevel,
            this.colPermissionName,
            this.colDescription,
            this.colIsInherited});
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colIsInherited;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            styleFormatCondition2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            styleFormatCondition2.Appearance.Options.UseFont = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colIsInherited;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = false;
            this.lstPermissions.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.lstPermissions.Name = "lstPermissions";
            this.lstPermissions.OptionsBehavior.ResizeNodes = false;
            this.lstPermissions.OptionsMenu.EnableColumnMenu = false;
            this.lstPermissions.OptionsMenu.EnableFooterMenu = false;
            this.lstPermissions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstPermissions.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.lstPermissions.OptionsView.ShowFocusedFrame = false;
            this.lstPermissions.OptionsView.ShowIndicator = false;
            this.lstPermissions.OptionsView.ShowRoot = false;
            this.lstPermissions.PopupHandler = null;
            this.lstPermissions.PopupMenu = null;
            this.lstPermissions.ReadOnly = true;
            this.lstPermissions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.AccessLevelEdit,
            this.repositoryItemSpinEdit1});
            this.lstPermissions.UseCustomCellDrawing = false;
            this.lstPermissions.UseDefaultImage = false;
            this.lstPermissions.UsePreFocus = false;
            this.lstPermissions.UseToolTipData = true;
            this.lstPermissions.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstPermissions.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.lstPermissions_NodeCellStyle);
            this.lstPermissions.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.lstPermissions_CellValueChanged);
            this.lstPermissions.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.lstPermissions_CellValueChanging);
            // 
            // colID
            // 
            resources.ApplyResources(this.colID, "colID");
            this.colID.FieldName = "IsInherited";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.AllowEdit = false;
            this.colID.OptionsColumn.AllowMove = false;
            this.colID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // colAccessLevel
            // 
            this.colAccessLevel.AppearanceCell.Options.UseTextOptions = true;
            this.colAccessLevel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colAccessLevel, "colAccessLevel");
            this.colAccessLevel.ColumnEdit = this.repositoryItemSpinEdit1;
            this.colAccessLevel.FieldName = "PrivLevel";
            this.colAccessLevel.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAccessLevel.Name = "colAccessLevel";
            this.colAccessLevel.OptionsColumn.AllowMove = false;
            this.colAccessLevel.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colAccessLevel.OptionsColumn.AllowSize = false;
            this.colAccessLevel.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemSpinEdit1
            // 
            resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.repositoryItemSpinEdit1.IsFloatValue = false;
            this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
            this.repositoryItemSpinEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemSpinEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemSpinEdit1.Mask.MaskType")));
            this.repositoryItemSpinEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.SaveLiteral")));
            this.repositoryItemSpinEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemSpinEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // colPermissionName
            // 
            resources.ApplyResources(this.colPermissionName, "colPermissionName");
            this.colPermissionName.FieldName = "PermissionName";
            this.colPermissionName.Name = "colPermissionName";
            this.colPermissionName.OptionsColumn.AllowEdit = false;
            this.colPermissionName.OptionsColumn.AllowMove = false;
            this.colPermissionName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colPermissionName.OptionsColumn.FixedWidth = true;
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.AllowMove = false;
            this.colDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // colIsInherited
            // 
            resources.ApplyResources(this.colIsInherited, "colIsInherited");
            this.colIsInherited.FieldName = "IsInherited";
            this.colIsInherited.Name = "colIsInherited";
            this.colIsInherited.OptionsColumn.AllowMove = false;
            this.colIsInherited.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // AccessLevelEdit
            // 
            resources.ApplyResources(this.AccessLevelEdit, "AccessLevelEdit");
            this.AccessLevelEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.AccessLevelEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.AccessLevelEdit.IsFloatValue = false;
            this.AccessLevelEdit.Mask.EditMask = resources.GetString("AccessLevelEdit.Mask.EditMask");
            this.AccessLevelEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("AccessLevelEdit.Mask.IgnoreMaskBlank")));
            this.AccessLevelEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("AccessLevelEdit.Mask.MaskType")));
            this.AccessLevelEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("AccessLevelEdit.Mask.SaveLiteral")));
            this.AccessLevelEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("AccessLevelEdit.Mask.ShowPlaceHolders")));
            this.AccessLevelEdit.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.AccessLevelEdit.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AccessLevelEdit.Name = "AccessLevelEdit";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = (Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply);
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // imageCollection1
            // 
            resources.ApplyResources(this.imageCollection1, "imageCollection1");
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // paramLabelCheckSites
            // 
            this.paramLabelCheckSites.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.paramLabelCheckSites, "paramLabelCheckSites");
            this.paramLabelCheckSites.Name = "paramLabelCheckSites";
            // 
            // helpTipIcon1
            // 
            resources.ApplyResources(this.helpTipIcon1, "helpTipIcon1");
            this.helpTipIcon1.MaximumSize = new System.Drawing.Size(32, 32);
            this.helpTipIcon1.Name = "helpTipIcon1";
            // 
            // panelContainer
            // 
            resources.ApplyResources(this.panelContainer, "panelContainer");
            this.panelContainer.Controls.Add(this.chkDefaultAccessSite);
            this.panelContainer.Controls.Add(this.splitContainerControlEx1);
            this.panelContainer.Controls.Add(this.labelControl2);
            this.panelContainer.Controls.Add(this.helpTipIcon1);
            this.panelContainer.Controls.Add(this.paramLabelCheckSites);
            this.panelContainer.Controls.Add(this.pageButtons1);
            this.panelContainer.MaximumSize = new System.Drawing.Size(1200, 800);
            this.panelContainer.MinimumSize = new System.Drawing.Size(650, 400);
            this.panelContainer.Name = "panelContainer";
            // 
            // chkDefaultAccessSite
            // 
            resources.ApplyResources(this.chkDefaultAccessSite, "chkDefaultAccessSite");
            this.chkDefaultAccessSite.Name = "chkDefaultAccessSite";
            this.chkDefaultAccessSite.Properties.Caption = resources.GetString("chkDefaultAccessSite.Properties.Caption");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // PageSitePermissions
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelContainer);
            this.Name = "PageSitePermissions";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageSitePermission_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlEx1)).EndInit();
            this.splitContainerControlEx1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSiteView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSitePermissionText)).EndInit();
            this.panelSitePermissionText.ResumeLayout(false);
            this.panelSitePermissionText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccessLevelEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelContainer)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultAccessSite.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstPermissions;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAccessLevel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPermissionName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colID;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSiteView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit AccessLevelEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIsInherited;
        private Teldalia.Client.Shared.Controls.ParameterLabel paramLabelAccessLevels;
        private Teldalia.Client.Shared.Controls.ParameterLabel paramLabelNoPermission;
        private DevExpress.XtraEditors.PanelControl panelSitePermissionText;
        private Teldalia.Client.Shared.Controls.ParameterLabel paramLabelCheckSites;
        private Teldalia.Client.Shared.Controls.HelpTipIcon helpTipIcon1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.SimpleButton btnResetToDefaults;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private ConfigPagePanel panelContainer;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListControllerEx treeListControllerEx1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllAllow;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllDeny;
        private Teldalia.Client.Shared.Controls.TeldaliaButton butAllInherited;
        private Teldalia.Client.Shared.Controls.SplitContainerControlEx splitContainerControlEx1;
        private DevExpress.XtraEditors.CheckEdit chkDefaultAccessSite;
    }
}
