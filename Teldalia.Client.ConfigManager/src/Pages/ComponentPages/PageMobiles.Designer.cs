namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageMobiles
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //////////////////////////////////////////////////////////////////////
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMobiles));
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.smartPoliceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtRegisterKey = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtProjectKey = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtMobileName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.smartPoliceBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisterKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobileName.Properties)).BeginInit();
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
            // smartPoliceBindingSource
            // 
            this.smartPoliceBindingSource.AllowNew = false;
            this.smartPoliceBindingSource.DataSource = typeof(Teldalia.Common.Entities.SmartPolice);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtRegisterKey, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtProjectKey, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMobileName, 1, 2);
            this.tableLayoutPanel1.MaximumSize = new System.Drawing.Size(729, 107);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // txtRegisterKey
            // 
            resources.ApplyResources(this.txtRegisterKey, "txtRegisterKey");
            this.tableLayoutPanel1.SetColumnSpan(this.txtRegisterKey, 4);
            this.txtRegisterKey.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.smartPoliceBindingSource, "MobileRegisterKey", true));
            this.txtRegisterKey.Name = "txtRegisterKey";
            this.txtRegisterKey.Properties.Appearance.Options.UseFont = true;
            this.txtRegisterKey.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtRegisterKey.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtRegisterKey.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtRegisterKey.Properties.MaxLength = 30;
            this.txtRegisterKey.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // txtProjectKey
            // 
            resources.ApplyResources(this.txtProjectKey, "txtProjectKey");
            this.tableLayoutPanel1.SetColumnSpan(this.txtProjectKey, 4);
            this.txtProjectKey.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.smartPoliceBindingSource, "MobileProjectKey", true));
            this.txtProjectKey.Name = "txtProjectKey";
            this.txtProjectKey.Properties.Appearance.Options.UseFont = true;
            this.txtProjectKey.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtProjectKey.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtProjectKey.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtProjectKey.Properties.MaxLength = 32;
            this.txtProjectKey.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // txtMobileName
            // 
            resources.ApplyResources(this.txtMobileName, "txtMobileName");
            this.tableLayoutPanel1.SetColumnSpan(this.txtMobileName, 4);
            this.txtMobileName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.smartPoliceBindingSource, "MobileName", true));
            this.txtMobileName.Name = "txtMobileName";
            this.txtMobileName.Properties.Appearance.Options.UseFont = true;
            this.txtMobileName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtMobileName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtMobileName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtMobileName.Properties.MaxLength = 100;
            this.txtMobileName.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // PageMobiles
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.MaximumSize = new System.Drawing.Size(815, 800);
            this.Name = "PageMobiles";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageMobiles_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.smartPoliceBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisterKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProjectKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobileName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Shared.Pages.PageButtons pageButtons1;
        private System.Windows.Forms.BindingSource smartPoliceBindingSource;
        private Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtRegisterKey;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtProjectKey;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtMobileName;

    }
}
