namespace Teldalia.Client.ConfigManager.Pages.PopupPages
{
    partial class PageNetworkFolderPopup
    {
        private Teldalia.Client.PresentationModel.ConfigManager.PmodConfigManager pmodConfigManager;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageNetworkFolder newPage = null;
        private int addedIndex = -1;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            this.BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageNetworkFolderPopup));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.lstBoxFolder = new DevExpress.XtraEditors.ListBoxControl();
            this.grpFolderInformation = new DevExpress.XtraEditors.GroupControl();
            this.tabControlNetworkFolder = new DevExpress.XtraTab.XtraTabControl();
            this.tabNoSelected = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.lblTip = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.tabUNCFolder = new DevExpress.XtraTab.XtraTabPage();
            this.pageNetworkFolder1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageNetworkFolder();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.lnkAddNetFolder = new System.Windows.Forms.LinkLabel();
            this.lnkDeleteNetFolder = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstBoxFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFolderInformation)).BeginInit();
            this.grpFolderInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlNetworkFolder)).BeginInit();
            this.tabControlNetworkFolder.SuspendLayout();
            this.tabNoSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tipLabelControl1.SuspendLayout();
            this.tabUNCFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.splitContainerControl1.Appearance.Options.UseFont = true;
            this.splitContainerControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F);
            this.splitContainerControl1.AppearanceCaption.Options.UseFont = true;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl1.Panel1.Controls.Add(this.lstBoxFolder);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl1.Panel2.Controls.Add(this.grpFolderInformation);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 165;
            // 
            // lstBoxFolder
            // 
            this.lstBoxFolder.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lstBoxFolder.Appearance.Options.UseFont = true;
            this.lstBoxFolder.DisplayMember = "DisplayText";
            resources.ApplyResources(this.lstBoxFolder, "lstBoxFolder");
            this.lstBoxFolder.Name = "lstBoxFolder";
            this.lstBoxFolder.ValueMember = "NetworkDriveID";
            this.lstBoxFolder.SelectedIndexChanged += new System.EventHandler(this.lstBoxFolder_SelectedIndexChanged);
            // 
            // grpFolderInformation
            // 
            this.grpFolderInformation.Appearance.Options.UseFont = true;
            this.grpFolderInformation.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.grpFolderInformation.AppearanceCaption.Options.UseFont = true;
            this.grpFolderInformation.Controls.Add(this.tabControlNetworkFolder);
            resources.ApplyResources(this.grpFolderInformation, "grpFolderInformation");
            this.grpFolderInformation.Name = "grpFolderInformation";
            // 
            // tabControlNetworkFolder
            // 
            resources.ApplyResources(this.tabControlNetworkFolder, "tabControlNetworkFolder");
            this.tabControlNetworkFolder.Name = "tabControlNetworkFolder";
            this.tabControlNetworkFolder.SelectedTabPage = this.tabNoSelected;
            this.tabControlNetworkFolder.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabNoSelected,
            this.tabUNCFolder});
            // 
            // tabNoSelected
            // 
            this.tabNoSelected.Controls.Add(this.panelControl1);
            this.tabNoSelected.Name = "tabNoSelected";
            resources.ApplyResources(this.tabNoSelected, "tabNoSelected");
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
            this.tipLabelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.AutoMultiLine = true;
            this.tipLabelControl1.Controls.Add(this.lblTip);
            resources.ApplyResources(this.tipLabelControl1, "tipLabelControl1");
            this.tipLabelControl1.ForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Gray;
            this.tipLabelControl1.Name = "tipLabelControl1";
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblTip.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblTip.Appearance.Options.UseFont = true;
            this.lblTip.Appearance.Options.UseForeColor = true;
            this.lblTip.Appearance.Options.UseTextOptions = true;
            this.lblTip.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTip.Name = "lblTip";
            // 
            // tabUNCFolder
            // 
            this.tabUNCFolder.Controls.Add(this.pageNetworkFolder1);
            this.tabUNCFolder.Name = "tabUNCFolder";
            resources.ApplyResources(this.tabUNCFolder, "tabUNCFolder");
            // 
            // pageNetworkFolder1
            // 
            this.pageNetworkFolder1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageNetworkFolder1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageNetworkFolder1, "pageNetworkFolder1");
            this.pageNetworkFolder1.Name = "pageNetworkFolder1";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // lnkAddNetFolder
            // 
            this.lnkAddNetFolder.AutoEllipsis = true;
            resources.ApplyResources(this.lnkAddNetFolder, "lnkAddNetFolder");
            this.lnkAddNetFolder.Name = "lnkAddNetFolder";
            this.lnkAddNetFolder.TabStop = true;
            this.lnkAddNetFolder.Click += new System.EventHandler(this.lnkAddNetFolder_Click);
            // 
            // lnkDeleteNetFolder
            // 
            this.lnkDeleteNetFolder.AutoEllipsis = true;
            resources.ApplyResources(this.lnkDeleteNetFolder, "lnkDeleteNetFolder");
            this.lnkDeleteNetFolder.Name = "lnkDeleteNetFolder";
            this.lnkDeleteNetFolder.TabStop = true;
            this.lnkDeleteNetFolder.Click += new System.EventHandler(this.lnkDeleteNetFolder_Click);
            // 
            // PageNetworkFolderPopup
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lnkAddNetFolder);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.lnkDeleteNetFolder);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageNetworkFolderPopup";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstBoxFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFolderInformation)).EndInit();
            this.grpFolderInformation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlNetworkFolder)).EndInit();
            this.tabControlNetworkFolder.ResumeLayout(false);
            this.tabNoSelected.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tipLabelControl1.ResumeLayout(false);
            this.tabUNCFolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.ListBoxControl lstBoxFolder;
        private DevExpress.XtraEditors.GroupControl grpFolderInformation;
        private DevExpress.XtraTab.XtraTabControl tabControlNetworkFolder;
        private DevExpress.XtraTab.XtraTabPage tabNoSelected;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Teldalia.Client.Shared.Controls.TipLabelControl tipLabelControl1;
        private Teldalia.Client.Shared.Controls.MultiLineLabel lblTip;
        private DevExpress.XtraTab.XtraTabPage tabUNCFolder;
        private System.Windows.Forms.LinkLabel lnkAddNetFolder;
        private System.Windows.Forms.LinkLabel lnkDeleteNetFolder;
        private Teldalia.Client.ConfigManager.Pages.ComponentPages.PageNetworkFolder pageNetworkFolder1;


    }
}
