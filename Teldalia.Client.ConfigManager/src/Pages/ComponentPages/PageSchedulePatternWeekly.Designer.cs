namespace Teldalia.Client.ConfigManager.Pages.ComponentPages {
    partial class PageSchedulePatternWeekly {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Teldalia.Client.ConfigManager.Pages.ComponentPages.PageSchedulePatternWeekly));
            this.butWeekday = new DevExpress.XtraEditors.SimpleButton();
            this.butWeekend = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.lineControl1 = new Teldalia.Client.Shared.Controls.LineControl();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.chkSunday = new DevExpress.XtraEditors.CheckEdit();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chkMonday = new DevExpress.XtraEditors.CheckEdit();
            this.chkTuesday = new DevExpress.XtraEditors.CheckEdit();
            this.chkWednesday = new DevExpress.XtraEditors.CheckEdit();
            this.chkThursday = new DevExpress.XtraEditors.CheckEdit();
            this.chkFriday = new DevExpress.XtraEditors.CheckEdit();
            this.chkSaturday = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSunday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTuesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWednesday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThursday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFriday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaturday.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // butWeekday
            // 
            this.butWeekday.AccessibleDescription = null;
            this.butWeekday.AccessibleName = null;
            resources.ApplyResources(this.butWeekday, "butWeekday");
            this.butWeekday.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butWeekday.Appearance.Options.UseFont = true;
            this.butWeekday.BackgroundImage = null;
            this.butWeekday.Name = "butWeekday";
            this.butWeekday.Click += new System.EventHandler(this.butWeekday_Click);
            // 
            // butWeekend
            // 
            this.butWeekend.AccessibleDescription = null;
            this.butWeekend.AccessibleName = null;
            resources.ApplyResources(this.butWeekend, "butWeekend");
            this.butWeekend.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.butWeekend.Appearance.Options.UseFont = true;
            this.butWeekend.BackgroundImage = null;
            this.butWeekend.Name = "butWeekend";
            this.butWeekend.Click += new System.EventHandler(this.butWeekend_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.lineControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.butWeekend, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.butWeekday, 1, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lineControl1
            // 
            this.lineControl1.AccessibleDescription = null;
            this.lineControl1.AccessibleName = null;
            resources.ApplyResources(this.lineControl1, "lineControl1");
            this.lineControl1.BackColor = System.Drawing.Color.Transparent;
            this.lineControl1.BackgroundImage = null;
            this.lineControl1.FitLineToArea = false;
            this.lineControl1.Font = null;
            this.lineControl1.LineColor = System.Drawing.Color.LightGray;
            this.lineControl1.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl1.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Horizontal;
            this.lineControl1.LineWidth = 1;
            this.lineControl1.Name = "lineControl1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.chkSunday, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkMonday, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkTuesday, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkWednesday, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkThursday, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkFriday, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.chkSaturday, 2, 1);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // chkSunday
            // 
            resources.ApplyResources(this.chkSunday, "chkSunday");
            this.chkSunday.BackgroundImage = null;
            this.chkSunday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExistSundayInWeeklyPattern", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSunday.Name = "chkSunday";
            this.chkSunday.Properties.AccessibleDescription = null;
            this.chkSunday.Properties.AccessibleName = null;
            this.chkSunday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSunday.Properties.Appearance.Options.UseFont = true;
            this.chkSunday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSunday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSunday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSunday.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSunday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSunday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkSunday.Properties.AutoHeight = ((bool)(resources.GetObject("chkSunday.Properties.AutoHeight")));
            this.chkSunday.Properties.Caption = ((string)(resources.GetObject("chkSunday.Properties.Caption")));
            this.chkSunday.CheckedChanged += new System.EventHandler(this.chkSunday_CheckedChanged);
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodSchedule);
            // 
            // chkMonday
            // 
            resources.ApplyResources(this.chkMonday, "chkMonday");
            this.chkMonday.BackgroundImage = null;
            this.chkMonday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExistMondayInWeeklyPattern", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkMonday.Name = "chkMonday";
            this.chkMonday.Properties.AccessibleDescription = null;
            this.chkMonday.Properties.AccessibleName = null;
            this.chkMonday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkMonday.Properties.Appearance.Options.UseFont = true;
            this.chkMonday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkMonday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkMonday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkMonday.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkMonday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkMonday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkMonday.Properties.AutoHeight = ((bool)(resources.GetObject("chkMonday.Properties.AutoHeight")));
            this.chkMonday.Properties.Caption = ((string)(resources.GetObject("chkMonday.Properties.Caption")));
            this.chkMonday.CheckedChanged += new System.EventHandler(this.chkMonday_CheckedChanged);
            // 
            // chkTuesday
            // 
            resources.ApplyResources(this.chkTuesday, "chkTuesday");
            this.chkTuesday.BackgroundImage = null;
            this.chkTuesday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExistTuesdayInWeeklyPattern", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkTuesday.Name = "chkTuesday";
            this.chkTuesday.Properties.AccessibleDescription = null;
            this.chkTuesday.Properties.AccessibleName = null;
            this.chkTuesday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkTuesday.Properties.Appearance.Options.UseFont = true;
            this.chkTuesday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkTuesday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkTuesday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkTuesday.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkTuesday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkTuesday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkTuesday.Properties.AutoHeight = ((bool)(resources.GetObject("chkTuesday.Properties.AutoHeight")));
            this.chkTuesday.Properties.Caption = ((string)(resources.GetObject("chkTuesday.Properties.Caption")));
            this.chkTuesday.CheckedChanged += new System.EventHandler(this.chkTuesday_CheckedChanged);
            // 
            // chkWednesday
            // 
            resources.ApplyResources(this.chkWednesday, "chkWednesday");
            this.chkWednesday.BackgroundImage = null;
            this.chkWednesday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExistWednesdayInWeeklyPattern", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkWednesday.Name = "chkWednesday";
            this.chkWednesday.Properties.AccessibleDescription = null;
            this.chkWednesday.Properties.AccessibleName = null;
            this.chkWednesday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWednesday.Properties.Appearance.Options.UseFont = true;
            this.chkWednesday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWednesday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkWednesday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWednesday.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkWednesday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkWednesday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkWednesday.Properties.AutoHeight = ((bool)(resources.GetObject("chkWednesday.Properties.AutoHeight")));
            this.chkWednesday.Properties.Caption = ((string)(resources.GetObject("chkWednesday.Properties.Caption")));
            this.chkWednesday.CheckedChanged += new System.EventHandler(this.chkWednesday_CheckedChanged);
            // 
            // chkThursday
            // 
            resources.ApplyResources(this.chkThursday, "chkThursday");
            this.chkThursday.BackgroundImage = null;
            this.chkThursday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExistThursdayInWeeklyPattern", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkThursday.Name = "chkThursday";
            this.chkThursday.Properties.AccessibleDescription = null;
            this.chkThursday.Properties.AccessibleName = null;
            this.chkThursday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkThursday.Properties.Appearance.Options.UseFont = true;
            this.chkThursday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkThursday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkThursday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkThursday.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkThursday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkThursday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkThursday.Properties.AutoHeight = ((bool)(resources.GetObject("chkThursday.Properties.AutoHeight")));
            this.chkThursday.Properties.Caption = ((string)(resources.GetObject("chkThursday.Properties.Caption")));
            this.chkThursday.CheckedChanged += new System.EventHandler(this.chkThursday_CheckedChanged);
            // 
            // chkFriday
            // 
            resources.ApplyResources(this.chkFriday, "chkFriday");
            this.chkFriday.BackgroundImage = null;
            this.chkFriday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExistFridayInWeeklyPattern", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkFriday.Name = "chkFriday";
            this.chkFriday.Properties.AccessibleDescription = null;
            this.chkFriday.Properties.AccessibleName = null;
            this.chkFriday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkFriday.Properties.Appearance.Options.UseFont = true;
            this.chkFriday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkFriday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkFriday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkFriday.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkFriday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkFriday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkFriday.Properties.AutoHeight = ((bool)(resources.GetObject("chkFriday.Properties.AutoHeight")));
            this.chkFriday.Properties.Caption = ((string)(resources.GetObject("chkFriday.Properties.Caption")));
            this.chkFriday.CheckedChanged += new System.EventHandler(this.chkFriday_CheckedChanged);
            // 
            // chkSaturday
            // 
            resources.ApplyResources(this.chkSaturday, "chkSaturday");
            this.chkSaturday.BackgroundImage = null;
            this.chkSaturday.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "ExistSaturdayInWeeklyPattern", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkSaturday.Name = "chkSaturday";
            this.chkSaturday.Properties.AccessibleDescription = null;
            this.chkSaturday.Properties.AccessibleName = null;
            this.chkSaturday.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSaturday.Properties.Appearance.Options.UseFont = true;
            this.chkSaturday.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSaturday.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSaturday.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSaturday.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSaturday.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSaturday.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkSaturday.Properties.AutoHeight = ((bool)(resources.GetObject("chkSaturday.Properties.AutoHeight")));
            this.chkSaturday.Properties.Caption = ((string)(resources.GetObject("chkSaturday.Properties.Caption")));
            this.chkSaturday.CheckedChanged += new System.EventHandler(this.chkSaturday_CheckedChanged);
            // 
            // PageSchedulePatternWeekly
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageSchedulePatternWeekly";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSunday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMonday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTuesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWednesday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkThursday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFriday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaturday.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton butWeekday;
        private DevExpress.XtraEditors.SimpleButton butWeekend;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.LineControl lineControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit chkSunday;
        private DevExpress.XtraEditors.CheckEdit chkMonday;
        private DevExpress.XtraEditors.CheckEdit chkTuesday;
        private DevExpress.XtraEditors.CheckEdit chkWednesday;
        private DevExpress.XtraEditors.CheckEdit chkThursday;
        private DevExpress.XtraEditors.CheckEdit chkFriday;
        private DevExpress.XtraEditors.CheckEdit chkSaturday;
        private System.Windows.Forms.BindingSource pmodBindingSource;
    }
}
