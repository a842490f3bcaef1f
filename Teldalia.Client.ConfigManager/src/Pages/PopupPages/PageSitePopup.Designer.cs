namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    partial class PageSitePopup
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
            this.BeforeDisposeComponents(disposing);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSitePopup));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstSites = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.miAddGroup = new DevExpress.XtraBars.BarButtonItem();
            this.miAddSite = new DevExpress.XtraBars.BarButtonItem();
            this.miAddTopGroup = new DevExpress.XtraBars.BarButtonItem();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panContent = new DevExpress.XtraEditors.PanelControl();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpNoSelected = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.wpSiteGroup = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.pageCustomGroup1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCustomGroup();
            this.wpSite = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.pageSiteInfo1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSiteInfo();
            this.panTitle = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).BeginInit();
            this.panContent.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wpNoSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.wpSiteGroup.SuspendLayout();
            this.wpSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTitle)).BeginInit();
            this.panTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.lstSites);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl3);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 174;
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
            this.lstSites.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.lstSites_CustomDrawNodeCell);
            this.lstSites.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstSites_FocusedNodeChanged);
            this.lstSites.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstSites_BeforeFocusNode);
            this.lstSites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSites_KeyDown);
            // 
            // colDisplayText
            // 
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.FieldName = "DisplayText";
            this.colDisplayText.Name = "colDisplayText";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.buttonEdit1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // buttonEdit1
            // 
            resources.ApplyResources(this.buttonEdit1, "buttonEdit1");
            this.buttonEdit1.MenuManager = this.barManager1;
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit1.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEdit1.Properties.Buttons1"))))});
            this.buttonEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.miAddGroup,
            this.miAddSite,
            this.miAddTopGroup});
            this.barManager1.MaxItemId = 5;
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
            // miAddGroup
            // 
            resources.ApplyResources(this.miAddGroup, "miAddGroup");
            this.miAddGroup.Id = 0;
            this.miAddGroup.Name = "miAddGroup";
            this.miAddGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAddGroup_ItemClick);
            // 
            // miAddSite
            // 
            resources.ApplyResources(this.miAddSite, "miAddSite");
            this.miAddSite.Id = 2;
            this.miAddSite.Name = "miAddSite";
            this.miAddSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAddSite_ItemClick);
            // 
            // miAddTopGroup
            // 
            resources.ApplyResources(this.miAddTopGroup, "miAddTopGroup");
            this.miAddTopGroup.Id = 4;
            this.miAddTopGroup.Name = "miAddTopGroup";
            this.miAddTopGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAddTopGroup_ItemClick);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.xtraScrollableControl1);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Controls.Add(this.panContent);
            this.xtraScrollableControl1.Controls.Add(this.panTitle);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // panContent
            // 
            this.panContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panContent.Controls.Add(this.wizard1);
            resources.ApplyResources(this.panContent, "panContent");
            this.panContent.Name = "panContent";
            // 
            // wizard1
            // 
            this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.Controls.Add(this.wpNoSelected);
            this.wizard1.Controls.Add(this.wpSiteGroup);
            this.wizard1.Controls.Add(this.wpSite);
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpNoSelected,
            this.wpSite,
            this.wpSiteGroup});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            // 
            // wpNoSelected
            // 
            this.wpNoSelected.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.wpNoSelected, "wpNoSelected");
            this.wpNoSelected.IsFinishPage = false;
            this.wpNoSelected.Name = "wpNoSelected";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tipLabelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // tipLabelControl1
            // 
            this.tipLabelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.BackColor")));
            this.tipLabelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tipLabelControl1.Appearance.Font")));
            this.tipLabelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("tipLabelControl1.Appearance.ForeColor")));
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.Appearance.Options.UseForeColor = true;
            this.tipLabelControl1.AutoMultiLine = true;
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // wpSiteGroup
            // 
            this.wpSiteGroup.Controls.Add(this.pageCustomGroup1);
            resources.ApplyResources(this.wpSiteGroup, "wpSiteGroup");
            this.wpSiteGroup.IsFinishPage = false;
            this.wpSiteGroup.Name = "wpSiteGroup";
            // 
            // pageCustomGroup1
            // 
            this.pageCustomGroup1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageCustomGroup1, "pageCustomGroup1");
            this.pageCustomGroup1.Name = "pageCustomGroup1";
            this.pageCustomGroup1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            // 
            // wpSite
            // 
            this.wpSite.Controls.Add(this.pageSiteInfo1);
            resources.ApplyResources(this.wpSite, "wpSite");
            this.wpSite.IsFinishPage = false;
            this.wpSite.Name = "wpSite";
            // 
            // pageSiteInfo1
            // 
            this.pageSiteInfo1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageSiteInfo1, "pageSiteInfo1");
            this.pageSiteInfo1.Name = "pageSiteInfo1";
            this.pageSiteInfo1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            // 
            // panTitle
            // 
            this.panTitle.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panTitle.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panTitle, "panTitle");
            this.panTitle.Name = "panTitle";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.miAddTopGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.miAddGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.miAddSite)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // PageSitePopup
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PageSitePopup";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).EndInit();
            this.panContent.ResumeLayout(false);
            this.wizard1.ResumeLayout(false);
            this.wpNoSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.wpSiteGroup.ResumeLayout(false);
            this.wpSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTitle)).EndInit();
            this.panTitle.ResumeLayout(false);
            this.panTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCustomGroup pageCustomGroup1;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstSites;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.PanelControl panTitle;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panContent;
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpSite;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpNoSelected;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpSiteGroup;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem miAddGroup;
        private DevExpress.XtraBars.BarButtonItem miAddSite;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSiteInfo pageSiteInfo1;
        private DevExpress.XtraBars.BarButtonItem miAddTopGroup;
    }
}
