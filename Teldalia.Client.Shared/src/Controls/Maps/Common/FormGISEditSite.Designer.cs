namespace Teldalia.Client.Shared.Controls.Maps.Common
{
    partial class FormGISEditSite
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControlMain;
        private Controls.TeldaliaTreeList.TeldaliaTreeList lstSites;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraEditors.GroupControl grpSiteInfo;
        private Controls.TeldaliaTreeList.TeldaliaTreeList teldaliaTreeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private Controls.TeldaliaTreeList.TeldaliaTreeList lstAdministrativeDistrict;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLatitude;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLogitude;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton btnDeleteNode;
        private DevExpress.XtraEditors.SimpleButton btnSaveData;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSaveFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.SimpleButton btnLoadXml;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraTab.XtraTabControl tabControlSite;
        private DevExpress.XtraTab.XtraTabPage tabSite;
        private DevExpress.XtraTab.XtraTabPage tabPageSiteGroup;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageAdministrativeDistricts;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.LinkLabel lnkAddSiteGroup;
        private System.Windows.Forms.LinkLabel lnkDeleteItem;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtonsGroup;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtGroupName;
        private System.Windows.Forms.CheckBox checkBoxAddGroup;
        private System.Windows.Forms.LinkLabel lnkAddNewSite;
        private System.Windows.Forms.CheckBox checkBoxCreateTopGroup;
        private DevExpress.XtraEditors.LabelControl labelControlSelectSiteGroup;
        private DevExpress.XtraEditors.PopupContainerEdit popupEditSiteGroup;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControlSiteName;
        private DevExpress.XtraEditors.PopupContainerControl popupControlSiteGroup;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController treeListControllerSite;
        private Pages.PageButtons pageButtonsSite;
        private Controls.TeldaliaTreeList.TeldaliaTreeList lstSiteGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGISEditSite));
            this.splitContainerControlMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstSites = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lnkAddSiteGroup = new System.Windows.Forms.LinkLabel();
            this.lnkAddNewSite = new System.Windows.Forms.LinkLabel();
            this.lnkDeleteItem = new System.Windows.Forms.LinkLabel();
            this.grpSiteInfo = new DevExpress.XtraEditors.GroupControl();
            this.tabControlSite = new DevExpress.XtraTab.XtraTabControl();
            this.tabSite = new DevExpress.XtraTab.XtraTabPage();
            this.pageButtonsSite = new Teldalia.Client.Shared.Pages.PageButtons();
            this.popupControlSiteGroup = new DevExpress.XtraEditors.PopupContainerControl();
            this.lstSiteGroup = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListControllerSite = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeListController();
            this.labelControlSiteName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSelectSiteGroup = new DevExpress.XtraEditors.LabelControl();
            this.popupEditSiteGroup = new DevExpress.XtraEditors.PopupContainerEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.tabPageSiteGroup = new DevExpress.XtraTab.XtraTabPage();
            this.checkBoxCreateTopGroup = new System.Windows.Forms.CheckBox();
            this.checkBoxAddGroup = new System.Windows.Forms.CheckBox();
            this.pageButtonsGroup = new Teldalia.Client.Shared.Pages.PageButtons();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.xtraTabPageAdministrativeDistricts = new DevExpress.XtraTab.XtraTabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstAdministrativeDistrict = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colLatitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colLogitude = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnLoadXml = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveData = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteNode = new DevExpress.XtraEditors.SimpleButton();
            this.teldaliaTreeList1 = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).BeginInit();
            this.splitContainerControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSites)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSiteInfo)).BeginInit();
            this.grpSiteInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSite)).BeginInit();
            this.tabControlSite.SuspendLayout();
            this.tabSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlSiteGroup)).BeginInit();
            this.popupControlSiteGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSiteGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditSiteGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            this.tabPageSiteGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
            this.xtraTabPageAdministrativeDistricts.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstAdministrativeDistrict)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControlMain
            // 
            resources.ApplyResources(this.splitContainerControlMain, "splitContainerControlMain");
            this.splitContainerControlMain.Name = "splitContainerControlMain";
            // 
            // splitContainerControlMain.Panel1
            // 
            this.splitContainerControlMain.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.splitContainerControlMain.Panel1, "splitContainerControlMain.Panel1");
            this.splitContainerControlMain.Panel1.Controls.Add(this.lstSites);
            this.splitContainerControlMain.Panel1.Controls.Add(this.panel6);
            // 
            // splitContainerControlMain.Panel2
            // 
            this.splitContainerControlMain.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.splitContainerControlMain.Panel2, "splitContainerControlMain.Panel2");
            this.splitContainerControlMain.Panel2.Controls.Add(this.grpSiteInfo);
            this.splitContainerControlMain.SplitterPosition = 237;
            // 
            // lstSites
            // 
            this.lstSites.AllowCopyByDragDrop = false;
            this.lstSites.CheckboxColumn = null;
            this.lstSites.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            resources.ApplyResources(this.lstSites, "lstSites");
            this.lstSites.Name = "lstSites";
            this.lstSites.OptionsBehavior.Editable = false;
            this.lstSites.OptionsMenu.EnableColumnMenu = false;
            this.lstSites.OptionsMenu.EnableFooterMenu = false;
            this.lstSites.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSites.OptionsView.ShowColumns = false;
            this.lstSites.OptionsView.ShowHorzLines = false;
            this.lstSites.OptionsView.ShowIndicator = false;
            this.lstSites.OptionsView.ShowVertLines = false;
            this.lstSites.PopupHandler = null;
            this.lstSites.ReadOnly = false;
            this.lstSites.UseCustomCellDrawing = false;
            this.lstSites.UseDefaultImage = true;
            this.lstSites.UsePreFocus = false;
            this.lstSites.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSites_FocusedNodeChanged);
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lnkAddSiteGroup);
            this.panel6.Controls.Add(this.lnkAddNewSite);
            this.panel6.Controls.Add(this.lnkDeleteItem);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // lnkAddSiteGroup
            // 
            resources.ApplyResources(this.lnkAddSiteGroup, "lnkAddSiteGroup");
            this.lnkAddSiteGroup.AutoEllipsis = true;
            this.lnkAddSiteGroup.Name = "lnkAddSiteGroup";
            this.lnkAddSiteGroup.TabStop = true;
            this.lnkAddSiteGroup.Click += new System.EventHandler(this.lnkAddSiteGroup_Click);
            // 
            // lnkAddNewSite
            // 
            resources.ApplyResources(this.lnkAddNewSite, "lnkAddNewSite");
            this.lnkAddNewSite.AutoEllipsis = true;
            this.lnkAddNewSite.Name = "lnkAddNewSite";
            this.lnkAddNewSite.TabStop = true;
            this.lnkAddNewSite.Click += new System.EventHandler(this.lnkAddNewSite_Click);
            // 
            // lnkDeleteItem
            // 
            resources.ApplyResources(this.lnkDeleteItem, "lnkDeleteItem");
            this.lnkDeleteItem.AutoEllipsis = true;
            this.lnkDeleteItem.Name = "lnkDeleteItem";
            this.lnkDeleteItem.TabStop = true;
            this.lnkDeleteItem.Click += new System.EventHandler(this.lnkDeleteItem_Click);
            // 
            // grpSiteInfo
            // 
            this.grpSiteInfo.Appearance.Options.UseFont = true;
            this.grpSiteInfo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grpSiteInfo.AppearanceCaption.Options.UseFont = true;
            this.grpSiteInfo.Controls.Add(this.tabControlSite);
            resources.ApplyResources(this.grpSiteInfo, "grpSiteInfo");
            this.grpSiteInfo.Name = "grpSiteInfo";
            // 
            // tabControlSite
            // 
            resources.ApplyResources(this.tabControlSite, "tabControlSite");
            this.tabControlSite.Name = "tabControlSite";
            this.tabControlSite.SelectedTabPage = this.tabSite;
            this.tabControlSite.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSite,
            this.tabPageSiteGroup,
            this.xtraTabPageAdministrativeDistricts});
            this.tabControlSite.TabStop = false;
            // 
            // tabSite
            // 
            this.tabSite.Controls.Add(this.pageButtonsSite);
            this.tabSite.Controls.Add(this.popupControlSiteGroup);
            this.tabSite.Controls.Add(this.labelControlSiteName);
            this.tabSite.Controls.Add(this.labelControlSelectSiteGroup);
            this.tabSite.Controls.Add(this.popupEditSiteGroup);
            this.tabSite.Controls.Add(this.txtName);
            this.tabSite.Name = "tabSite";
            resources.ApplyResources(this.tabSite, "tabSite");
            // 
            // pageButtonsSite
            // 
            this.pageButtonsSite.Appearance.Options.UseFont = true;
            this.pageButtonsSite.AutoSizeToText = false;
            this.pageButtonsSite.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtonsSite, "pageButtonsSite");
            this.pageButtonsSite.Name = "pageButtonsSite";
            this.pageButtonsSite.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
            this.pageButtonsSite.ShowHorzBar = false;
            this.pageButtonsSite.UseKeyStroke = true;
            this.pageButtonsSite.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtonsSite_ButtonClick);
            // 
            // popupControlSiteGroup
            // 
            this.popupControlSiteGroup.Controls.Add(this.lstSiteGroup);
            this.popupControlSiteGroup.Controls.Add(this.treeListControllerSite);
            resources.ApplyResources(this.popupControlSiteGroup, "popupControlSiteGroup");
            this.popupControlSiteGroup.Name = "popupControlSiteGroup";
            // 
            // lstSiteGroup
            // 
            this.lstSiteGroup.AllowCopyByDragDrop = false;
            this.lstSiteGroup.CheckboxColumn = null;
            this.lstSiteGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            resources.ApplyResources(this.lstSiteGroup, "lstSiteGroup");
            this.lstSiteGroup.Name = "lstSiteGroup";
            this.lstSiteGroup.OptionsBehavior.Editable = false;
            this.lstSiteGroup.OptionsMenu.EnableColumnMenu = false;
            this.lstSiteGroup.OptionsMenu.EnableFooterMenu = false;
            this.lstSiteGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstSiteGroup.OptionsView.ShowColumns = false;
            this.lstSiteGroup.OptionsView.ShowHorzLines = false;
            this.lstSiteGroup.OptionsView.ShowIndicator = false;
            this.lstSiteGroup.OptionsView.ShowVertLines = false;
            this.lstSiteGroup.PopupHandler = null;
            this.lstSiteGroup.ReadOnly = false;
            this.lstSiteGroup.UseCustomCellDrawing = false;
            this.lstSiteGroup.UseDefaultImage = true;
            this.lstSiteGroup.UsePreFocus = false;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "DisplayText";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListControllerSite
            // 
            this.treeListControllerSite.AllowCustomGrouping = false;
            this.treeListControllerSite.AllowNodeTypeSelection = false;
            resources.ApplyResources(this.treeListControllerSite, "treeListControllerSite");
            this.treeListControllerSite.Name = "treeListControllerSite";
            // 
            // labelControlSiteName
            // 
            this.labelControlSiteName.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControlSiteName.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControlSiteName, "labelControlSiteName");
            this.labelControlSiteName.Name = "labelControlSiteName";
            // 
            // labelControlSelectSiteGroup
            // 
            this.labelControlSelectSiteGroup.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControlSelectSiteGroup, "labelControlSelectSiteGroup");
            this.labelControlSelectSiteGroup.Name = "labelControlSelectSiteGroup";
            // 
            // popupEditSiteGroup
            // 
            resources.ApplyResources(this.popupEditSiteGroup, "popupEditSiteGroup");
            this.popupEditSiteGroup.Name = "popupEditSiteGroup";
            this.popupEditSiteGroup.Properties.Appearance.Options.UseFont = true;
            this.popupEditSiteGroup.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupEditSiteGroup.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupEditSiteGroup.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupEditSiteGroup.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.popupEditSiteGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditSiteGroup.Properties.Buttons"))))});
            this.popupEditSiteGroup.Properties.MaxLength = 50;
            this.popupEditSiteGroup.Properties.PopupControl = this.popupControlSiteGroup;
            this.popupEditSiteGroup.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupEditSiteGroup_QueryPopUp);
            this.popupEditSiteGroup.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupEditSiteGroup_QueryResultValue);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.Properties.Appearance.Options.UseFont = true;
            this.txtName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtName.Properties.MaxLength = 50;
            // 
            // tabPageSiteGroup
            // 
            this.tabPageSiteGroup.Controls.Add(this.checkBoxCreateTopGroup);
            this.tabPageSiteGroup.Controls.Add(this.checkBoxAddGroup);
            this.tabPageSiteGroup.Controls.Add(this.pageButtonsGroup);
            this.tabPageSiteGroup.Controls.Add(this.labelControl2);
            this.tabPageSiteGroup.Controls.Add(this.txtGroupName);
            resources.ApplyResources(this.tabPageSiteGroup, "tabPageSiteGroup");
            this.tabPageSiteGroup.Name = "tabPageSiteGroup";
            // 
            // checkBoxCreateTopGroup
            // 
            resources.ApplyResources(this.checkBoxCreateTopGroup, "checkBoxCreateTopGroup");
            this.checkBoxCreateTopGroup.Name = "checkBoxCreateTopGroup";
            this.checkBoxCreateTopGroup.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddGroup
            // 
            resources.ApplyResources(this.checkBoxAddGroup, "checkBoxAddGroup");
            this.checkBoxAddGroup.Name = "checkBoxAddGroup";
            this.checkBoxAddGroup.UseVisualStyleBackColor = true;
            // 
            // pageButtonsGroup
            // 
            this.pageButtonsGroup.Appearance.Options.UseFont = true;
            this.pageButtonsGroup.AutoSizeToText = false;
            this.pageButtonsGroup.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtonsGroup, "pageButtonsGroup");
            this.pageButtonsGroup.Name = "pageButtonsGroup";
            this.pageButtonsGroup.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
            this.pageButtonsGroup.ShowHorzBar = false;
            this.pageButtonsGroup.UseKeyStroke = true;
            this.pageButtonsGroup.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtonsGroup_ButtonClick);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtGroupName
            // 
            resources.ApplyResources(this.txtGroupName, "txtGroupName");
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Properties.Appearance.Options.UseFont = true;
            this.txtGroupName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtGroupName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtGroupName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtGroupName.Properties.MaxLength = 50;
            // 
            // xtraTabPageAdministrativeDistricts
            // 
            this.xtraTabPageAdministrativeDistricts.Controls.Add(this.panel5);
            this.xtraTabPageAdministrativeDistricts.Name = "xtraTabPageAdministrativeDistricts";
            resources.ApplyResources(this.xtraTabPageAdministrativeDistricts, "xtraTabPageAdministrativeDistricts");
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.panel1);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.webBrowser1);
            this.panel4.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.MinimumSize = new System.Drawing.Size(23, 22);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.ForeColor = System.Drawing.Color.Red;
            this.panel3.Name = "panel3";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstAdministrativeDistrict);
            this.panel1.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lstAdministrativeDistrict
            // 
            this.lstAdministrativeDistrict.AllowCopyByDragDrop = false;
            this.lstAdministrativeDistrict.CheckboxColumn = null;
            this.lstAdministrativeDistrict.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colLatitude,
            this.colLogitude});
            resources.ApplyResources(this.lstAdministrativeDistrict, "lstAdministrativeDistrict");
            this.lstAdministrativeDistrict.LookAndFeel.SkinName = "McSkin";
            this.lstAdministrativeDistrict.LookAndFeel.UseDefaultLookAndFeel = false;
            this.lstAdministrativeDistrict.Name = "lstAdministrativeDistrict";
            this.lstAdministrativeDistrict.OptionsView.ShowIndicator = false;
            this.lstAdministrativeDistrict.OptionsView.ShowRoot = false;
            this.lstAdministrativeDistrict.PopupHandler = null;
            this.lstAdministrativeDistrict.ReadOnly = true;
            this.lstAdministrativeDistrict.UseCustomCellDrawing = false;
            this.lstAdministrativeDistrict.UseDefaultImage = false;
            this.lstAdministrativeDistrict.UsePreFocus = false;
            this.lstAdministrativeDistrict.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstAdministrativeDistrict_FocusedNodeChanged);
            // 
            // colLatitude
            // 
            this.colLatitude.AppearanceCell.Options.UseTextOptions = true;
            this.colLatitude.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLatitude.AppearanceHeader.Options.UseTextOptions = true;
            this.colLatitude.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLatitude, "colLatitude");
            this.colLatitude.FieldName = "Latitude";
            this.colLatitude.Name = "colLatitude";
            this.colLatitude.OptionsColumn.AllowEdit = false;
            this.colLatitude.OptionsColumn.AllowMove = false;
            this.colLatitude.OptionsColumn.AllowSort = false;
            this.colLatitude.OptionsColumn.ReadOnly = true;
            // 
            // colLogitude
            // 
            this.colLogitude.AppearanceCell.Options.UseTextOptions = true;
            this.colLogitude.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLogitude.AppearanceHeader.Options.UseTextOptions = true;
            this.colLogitude.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colLogitude, "colLogitude");
            this.colLogitude.FieldName = "Logtitude";
            this.colLogitude.Name = "colLogitude";
            this.colLogitude.OptionsColumn.AllowEdit = false;
            this.colLogitude.OptionsColumn.AllowMove = false;
            this.colLogitude.OptionsColumn.AllowSort = false;
            this.colLogitude.OptionsColumn.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnLoadXml);
            this.panel2.Controls.Add(this.btnSaveFile);
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Controls.Add(this.btnSaveData);
            this.panel2.Controls.Add(this.btnDeleteNode);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnLoadXml
            // 
            resources.ApplyResources(this.btnLoadXml, "btnLoadXml");
            this.btnLoadXml.LookAndFeel.SkinName = "McSkin";
            this.btnLoadXml.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnLoadXml.Name = "btnLoadXml";
            this.btnLoadXml.Click += new System.EventHandler(this.btnLoadXml_Click);
            // 
            // btnSaveFile
            // 
            resources.ApplyResources(this.btnSaveFile, "btnSaveFile");
            this.btnSaveFile.LookAndFeel.SkinName = "McSkin";
            this.btnSaveFile.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.LookAndFeel.SkinName = "McSkin";
            this.btnRefresh.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnSaveData
            // 
            resources.ApplyResources(this.btnSaveData, "btnSaveData");
            this.btnSaveData.LookAndFeel.SkinName = "McSkin";
            this.btnSaveData.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // btnDeleteNode
            // 
            resources.ApplyResources(this.btnDeleteNode, "btnDeleteNode");
            this.btnDeleteNode.LookAndFeel.SkinName = "McSkin";
            this.btnDeleteNode.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnDeleteNode.Name = "btnDeleteNode";
            this.btnDeleteNode.Click += new System.EventHandler(this.btnDeleteNode_Click);
            // 
            // teldaliaTreeList1
            // 
            this.teldaliaTreeList1.AllowCopyByDragDrop = false;
            this.teldaliaTreeList1.CheckboxColumn = null;
            this.teldaliaTreeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.teldaliaTreeList1, "teldaliaTreeList1");
            this.teldaliaTreeList1.Name = "teldaliaTreeList1";
            this.teldaliaTreeList1.OptionsBehavior.Editable = false;
            this.teldaliaTreeList1.OptionsMenu.EnableColumnMenu = false;
            this.teldaliaTreeList1.OptionsMenu.EnableFooterMenu = false;
            this.teldaliaTreeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.teldaliaTreeList1.OptionsView.ShowColumns = false;
            this.teldaliaTreeList1.OptionsView.ShowHorzLines = false;
            this.teldaliaTreeList1.OptionsView.ShowIndicator = false;
            this.teldaliaTreeList1.OptionsView.ShowVertLines = false;
            this.teldaliaTreeList1.PopupHandler = null;
            this.teldaliaTreeList1.ReadOnly = false;
            this.teldaliaTreeList1.UseCustomCellDrawing = false;
            this.teldaliaTreeList1.UseDefaultImage = true;
            this.teldaliaTreeList1.UsePreFocus = false;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "DisplayText";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.xtraTabControl1);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormGISEditSite
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainerControlMain);
            this.Name = "FormGISEditSite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControlMain)).EndInit();
            this.splitContainerControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSites)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSiteInfo)).EndInit();
            this.grpSiteInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlSite)).EndInit();
            this.tabControlSite.ResumeLayout(false);
            this.tabSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupControlSiteGroup)).EndInit();
            this.popupControlSiteGroup.ResumeLayout(false);
            this.popupControlSiteGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSiteGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditSiteGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            this.tabPageSiteGroup.ResumeLayout(false);
            this.tabPageSiteGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).EndInit();
            this.xtraTabPageAdministrativeDistricts.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstAdministrativeDistrict)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaTreeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
