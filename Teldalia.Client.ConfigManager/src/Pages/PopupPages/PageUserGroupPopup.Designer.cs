#pragma warning disable 1591

namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    partial class PageUserGroupPopup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private enum CustomGroupTabPages
        {
            NoSelected,
            UserGroup
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageUserGroupPopup));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstCustomGroups = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.lnkAddNewCustomGroup = new System.Windows.Forms.LinkLabel();
            this.lnkDeleteCustomGroup = new System.Windows.Forms.LinkLabel();
            this.grpCustomGroupInfo = new DevExpress.XtraEditors.GroupControl();
            this.tabControlCustomGroup = new DevExpress.XtraTab.XtraTabControl();
            this.tabNoSelected = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.tabCustomGroup = new DevExpress.XtraTab.XtraTabPage();
            this.pageCustomGroup1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageCustomGroup();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCustomGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustomGroupInfo)).BeginInit();
            this.grpCustomGroupInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlCustomGroup)).BeginInit();
            this.tabControlCustomGroup.SuspendLayout();
            this.tabNoSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tabCustomGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.AccessibleDescription = null;
            this.splitContainerControl1.AccessibleName = null;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl1.Panel1.Controls.Add(this.lstCustomGroups);
            this.splitContainerControl1.Panel1.Controls.Add(this.lnkAddNewCustomGroup);
            this.splitContainerControl1.Panel1.Controls.Add(this.lnkDeleteCustomGroup);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl1.Panel2.Controls.Add(this.grpCustomGroupInfo);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 183;

            // 
            // lstCustomGroups
            // 
            resources.ApplyResources(this.lstCustomGroups, "lstCustomGroups");
            this.lstCustomGroups.AccessibleDescription = null;
            this.lstCustomGroups.AccessibleName = null;
            this.lstCustomGroups.AllowCopyByDragDrop = false;
            this.lstCustomGroups.BackgroundImage = null;
            this.lstCustomGroups.CheckboxColumn = null;
            this.lstCustomGroups.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDisplayText});
            this.lstCustomGroups.Font = null;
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
            this.lstCustomGroups.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstCustomGroups_KeyDown);
            // 
            // colDisplayText
            // 
            resources.ApplyResources(this.colDisplayText, "colDisplayText");
            this.colDisplayText.Name = "colDisplayText";
            this.colDisplayText.AppearanceCell.Options.UseFont = true;
            this.colDisplayText.FieldName = "DisplayText";
            // 
            // lnkAddNewCustomGroup
            // 
            resources.ApplyResources(this.lnkAddNewCustomGroup, "lnkAddNewCustomGroup");
            this.lnkAddNewCustomGroup.AccessibleDescription = null;
            this.lnkAddNewCustomGroup.AccessibleName = null;
            this.lnkAddNewCustomGroup.AutoEllipsis = true;
            this.lnkAddNewCustomGroup.Name = "lnkAddNewCustomGroup";
            this.lnkAddNewCustomGroup.TabStop = true;
            this.lnkAddNewCustomGroup.Click += new System.EventHandler(this.lnkAddNewCustomGroup_Click);
            // 
            // lnkDeleteCustomGroup
            // 
            resources.ApplyResources(this.lnkDeleteCustomGroup, "lnkDeleteCustomGroup");
            this.lnkDeleteCustomGroup.AccessibleDescription = null;
            this.lnkDeleteCustomGroup.AccessibleName = null;
            this.lnkDeleteCustomGroup.AutoEllipsis = true;
            this.lnkDeleteCustomGroup.Name = "lnkDeleteCustomGroup";
            this.lnkDeleteCustomGroup.TabStop = true;
            this.lnkDeleteCustomGroup.Click += new System.EventHandler(this.lnkDeleteCustomGroup_Click);
            // 
            // grpCustomGroupInfo
            // 
            resources.ApplyResources(this.grpCustomGroupInfo, "grpCustomGroupInfo");
            this.grpCustomGroupInfo.AccessibleDescription = null;
            this.grpCustomGroupInfo.AccessibleName = null;
            this.grpCustomGroupInfo.Appearance.Options.UseFont = true;
            this.grpCustomGroupInfo.AppearanceCaption.Options.UseFont = true;
            this.grpCustomGroupInfo.Controls.Add(this.tabControlCustomGroup);
            this.grpCustomGroupInfo.Name = "grpCustomGroupInfo";
            // 
            // tabControlCustomGroup
            // 
            resources.ApplyResources(this.tabControlCustomGroup, "tabControlCustomGroup");
            this.tabControlCustomGroup.AccessibleDescription = null;
            this.tabControlCustomGroup.AccessibleName = null;
            this.tabControlCustomGroup.BackgroundImage = null;
            this.tabControlCustomGroup.Font = null;
            this.tabControlCustomGroup.Images = null;
            this.tabControlCustomGroup.Name = "tabControlCustomGroup";
            this.tabControlCustomGroup.SelectedTabPage = this.tabNoSelected;
            this.tabControlCustomGroup.TabPages.Add(this.tabNoSelected);
            this.tabControlCustomGroup.TabPages.Add(this.tabCustomGroup);
            this.tabControlCustomGroup.TabStop = false;
            // 
            // tabNoSelected
            // 
            resources.ApplyResources(this.tabNoSelected, "tabNoSelected");
            this.tabNoSelected.AccessibleDescription = null;
            this.tabNoSelected.AccessibleName = null;
            this.tabNoSelected.BackgroundImage = null;
            this.tabNoSelected.Controls.Add(this.panelControl1);
            this.tabNoSelected.Font = null;
            this.tabNoSelected.Name = "tabNoSelected";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tipLabelControl1);
            this.panelControl1.Name = "panelControl1";
            // 
            // tipLabelControl1
            // 
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.AccessibleDescription = null;
            this.tipLabelControl1.AccessibleName = null;
            this.tipLabelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.AutoMultiLine = true;
            this.tipLabelControl1.BackgroundImage = null;
            this.tipLabelControl1.ForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // tabCustomGroup
            // 
            resources.ApplyResources(this.tabCustomGroup, "tabCustomGroup");
            this.tabCustomGroup.AccessibleDescription = null;
            this.tabCustomGroup.AccessibleName = null;
            this.tabCustomGroup.BackgroundImage = null;
            this.tabCustomGroup.Controls.Add(this.pageCustomGroup1);
            this.tabCustomGroup.Font = null;
            this.tabCustomGroup.Name = "tabCustomGroup";
            // 
            // pageCustomGroup1
            // 
            resources.ApplyResources(this.pageCustomGroup1, "pageCustomGroup1");
            this.pageCustomGroup1.AccessibleDescription = null;
            this.pageCustomGroup1.AccessibleName = null;
            this.pageCustomGroup1.Appearance.Options.UseFont = true;
            this.pageCustomGroup1.BackgroundImage = null;
            this.pageCustomGroup1.CheckValidation = false;
            this.pageCustomGroup1.Name = "pageCustomGroup1";
            this.pageCustomGroup1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            // 
            // pageButtons1
            // 
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.BackgroundImage = null;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageUserGroupPopup
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageUserGroupPopup";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstCustomGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustomGroupInfo)).EndInit();
            this.grpCustomGroupInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlCustomGroup)).EndInit();
            this.tabControlCustomGroup.ResumeLayout(false);
            this.tabNoSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tabCustomGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstCustomGroups;
        private System.Windows.Forms.LinkLabel lnkAddNewCustomGroup;
        private System.Windows.Forms.LinkLabel lnkDeleteCustomGroup;
        private DevExpress.XtraEditors.GroupControl grpCustomGroupInfo;
        private DevExpress.XtraTab.XtraTabControl tabControlCustomGroup;
        private DevExpress.XtraTab.XtraTabPage tabNoSelected;
        private DevExpress.XtraTab.XtraTabPage tabCustomGroup;
        private Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        private ComponentPages.PageCustomGroup pageCustomGroup1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDisplayText;
        private Shared.Controls.TipLabelControl tipLabelControl1;

    }
}

#pragma warning restore 1591
