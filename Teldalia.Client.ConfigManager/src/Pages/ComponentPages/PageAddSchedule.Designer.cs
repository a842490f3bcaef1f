namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageAddSchedule
    {        
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private DevExpress.XtraEditors.CheckEdit chkNewCreate;
        private DevExpress.XtraEditors.CheckEdit chkUseTemplate;        
        private DevExpress.XtraEditors.LookUpEdit lookUpTemplates;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAddSchedule));
            this.chkNewCreate = new DevExpress.XtraEditors.CheckEdit();
            this.chkUseTemplate = new DevExpress.XtraEditors.CheckEdit();
            this.lookUpTemplates = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewCreate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpTemplates.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkNewCreate
            // 
            resources.ApplyResources(this.chkNewCreate, "chkNewCreate");
            this.tableLayoutPanel1.SetColumnSpan(this.chkNewCreate, 3);
            this.chkNewCreate.Name = "chkNewCreate";
            this.chkNewCreate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkNewCreate.Properties.Appearance.Options.UseFont = true;
            this.chkNewCreate.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkNewCreate.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkNewCreate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkNewCreate.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkNewCreate.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkNewCreate.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkNewCreate.Properties.AutoWidth = true;
            this.chkNewCreate.Properties.Caption = resources.GetString("chkNewCreate.Properties.Caption");
            this.chkNewCreate.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkNewCreate.Properties.RadioGroupIndex = 0;
            this.chkNewCreate.CheckedChanged += new System.EventHandler(this.chkNewCreate_CheckedChanged);
            // 
            // chkUseTemplate
            // 
            resources.ApplyResources(this.chkUseTemplate, "chkUseTemplate");
            this.chkUseTemplate.Name = "chkUseTemplate";
            this.chkUseTemplate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkUseTemplate.Properties.Appearance.Options.UseFont = true;
            this.chkUseTemplate.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkUseTemplate.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkUseTemplate.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkUseTemplate.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkUseTemplate.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkUseTemplate.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkUseTemplate.Properties.AutoWidth = true;
            this.chkUseTemplate.Properties.Caption = resources.GetString("chkUseTemplate.Properties.Caption");
            this.chkUseTemplate.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkUseTemplate.Properties.RadioGroupIndex = 0;
            this.chkUseTemplate.TabStop = false;
            this.chkUseTemplate.CheckedChanged += new System.EventHandler(this.chkUseTemplate_CheckedChanged);
            // 
            // lookUpTemplates
            // 
            resources.ApplyResources(this.lookUpTemplates, "lookUpTemplates");
            this.lookUpTemplates.Name = "lookUpTemplates";
            this.lookUpTemplates.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpTemplates.Properties.Appearance.Options.UseFont = true;
            this.lookUpTemplates.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpTemplates.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpTemplates.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpTemplates.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpTemplates.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpTemplates.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpTemplates.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpTemplates.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpTemplates.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpTemplates.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpTemplates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpTemplates.Properties.Buttons"))))});
            this.lookUpTemplates.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayText", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpTemplates.Properties.DisplayMember = "DisplayText";
            this.lookUpTemplates.Properties.NullText = resources.GetString("lookUpTemplates.Properties.NullText");
            this.lookUpTemplates.Properties.ShowHeader = false;
            this.lookUpTemplates.EditValueChanged += new System.EventHandler(this.lookUpTemplates_EditValueChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chkNewCreate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkUseTemplate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lookUpTemplates, 2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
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
            // PageAddSchedule
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageAddSchedule";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.chkNewCreate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpTemplates.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
