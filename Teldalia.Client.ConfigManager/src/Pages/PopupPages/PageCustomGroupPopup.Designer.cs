namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    partial class PageCustomGroupPopup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageCustomGroupPopup));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.miAddTopGroup = new DevExpress.XtraBars.BarButtonItem();
            this.miAddGroup = new DevExpress.XtraBars.BarButtonItem();
            this.lstCustomGroups = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.panContent = new DevExpress.XtraEditors.PanelControl();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpNoSelected = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.wpCustomGroup = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.pageCustomGroup1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCustomGroup();
            this.panTitle = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCustomGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).BeginInit();
            this.panContent.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wpNoSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.wpCustomGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTitle)).BeginInit();
            this.panTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.buttonEdit1);
            this.splitContainerControl1.Panel1.Controls.Add(this.lstCustomGroups);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 183;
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
            this.miAddTopGroup,
            this.miAddGroup});
            this.barManager1.MaxItemId = 7;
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
            // miAddTopGroup
            // 
            resources.ApplyResources(this.miAddTopGroup, "miAddTopGroup");
            this.miAddTopGroup.Id = 5;
            this.miAddTopGroup.Name = "miAddTopGroup";
            this.miAddTopGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAddTopGroup_ItemClick);
            // 
            // miAddGroup
            // 
            resources.ApplyResources(this.miAddGroup, "miAddGroup");
            this.miAddGroup.Id = 6;
            this.miAddGroup.Name = "miAddGroup";
            this.miAddGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.miAddGroup_ItemClick);
            // 
            // lstCustomGroups
            // 
            this.lstCustomGroups.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstCustomGroups, "lstCustomGroups");
            this.lstCustomGroups.CheckboxColumn = null;
            this.lstCustomGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            this.lstCustomGroups.Name = "lstCustomGroups";
            this.lstCustomGroups.OptionsBehavior.AllowExpandOnDblClick = false;
            this.lstCustomGroups.OptionsBehavior.Editable = false;
            this.lstCustomGroups.OptionsMenu.EnableColumnMenu = false;
            this.lstCustomGroups.OptionsMenu.EnableFooterMenu = false;
            this.lstCustomGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstCustomGroups.OptionsView.ShowColumns = false;
            this.lstCustomGroups.OptionsView.ShowHorzLines = false;
            this.lstCustomGroups.OptionsView.ShowIndicator = false;
            this.lstCustomGroups.OptionsView.ShowVertLines = false;
            this.lstCustomGroups.PopupHandler = null;
            this.lstCustomGroups.ReadOnly = false;
            this.lstCustomGroups.UseCustomCellDrawing = false;
            this.lstCustomGroups.UseDefaultImage = true;
            this.lstCustomGroups.UsePreFocus = false;
            this.lstCustomGroups.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.lstCustomGroups_CustomDrawNodeCell);
            this.lstCustomGroups.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstCustomGroups_FocusedNodeChanged);
            this.lstCustomGroups.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.lstCustomGroups_BeforeFocusNode);
            this.lstCustomGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstCustomGroups_KeyDown);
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
            this.panelControl2.Controls.Add(this.xtraScrollableControl1);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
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
            this.wizard1.Controls.Add(this.wpCustomGroup);
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpNoSelected,
            this.wpCustomGroup});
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
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // wpCustomGroup
            // 
            this.wpCustomGroup.Controls.Add(this.pageCustomGroup1);
            resources.ApplyResources(this.wpCustomGroup, "wpCustomGroup");
            this.wpCustomGroup.IsFinishPage = false;
            this.wpCustomGroup.Name = "wpCustomGroup";
            // 
            // pageCustomGroup1
            // 
            this.pageCustomGroup1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageCustomGroup1, "pageCustomGroup1");
            this.pageCustomGroup1.Name = "pageCustomGroup1";
            this.pageCustomGroup1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.miAddGroup)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // PageCustomGroupPopup
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PageCustomGroupPopup";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstCustomGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panContent)).EndInit();
            this.panContent.ResumeLayout(false);
            this.wizard1.ResumeLayout(false);
            this.wpNoSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.wpCustomGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTitle)).EndInit();
            this.panTitle.ResumeLayout(false);
            this.panTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCustomGroup pageCustomGroup1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstCustomGroups;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpCustomGroup;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpNoSelected;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panContent;
        private DevExpress.XtraEditors.PanelControl panTitle;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem miAddTopGroup;
        private DevExpress.XtraBars.BarButtonItem miAddGroup;
    }
}
