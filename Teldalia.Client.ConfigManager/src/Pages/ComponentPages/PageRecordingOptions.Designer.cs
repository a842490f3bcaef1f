namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageRecordingOptions
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRecordingOptions));
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.helpTipIcon1 = new Teldalia.Client.Shared.Controls.HelpTipIcon();
            this.chkEnableRecompress = new DevExpress.XtraEditors.CheckEdit();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.trkBarRecompressFrameRate = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.trkBarRecompressDays = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.panRecordingStorage = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.trkBarMaximumRecordDays = new Teldalia.Client.Shared.Controls.TeldaliaTrackBar();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkEnableMaximumRecordDays = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableRecompress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panRecordingStorage)).BeginInit();
            this.panRecordingStorage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableMaximumRecordDays.Properties)).BeginInit();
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
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_Click);
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Appearance.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.helpTipIcon1);
            this.groupControl2.Controls.Add(this.chkEnableRecompress);
            this.groupControl2.Controls.Add(this.panelControl1);
            this.groupControl2.Name = "groupControl2";
            // 
            // helpTipIcon1
            // 
            resources.ApplyResources(this.helpTipIcon1, "helpTipIcon1");
            this.helpTipIcon1.MaximumSize = new System.Drawing.Size(32, 32);
            this.helpTipIcon1.Name = "helpTipIcon1";
            // 
            // chkEnableRecompress
            // 
            this.chkEnableRecompress.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.pmodBindingSource, "EnableRecompress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkEnableRecompress, "chkEnableRecompress");
            this.chkEnableRecompress.Name = "chkEnableRecompress";
            this.chkEnableRecompress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableRecompress.Properties.Appearance.Font")));
            this.chkEnableRecompress.Properties.Appearance.Options.UseFont = true;
            this.chkEnableRecompress.Properties.Caption = resources.GetString("chkEnableRecompress.Properties.Caption");
            this.chkEnableRecompress.CheckedChanged += new System.EventHandler(this.chkEnableRecompress_CheckedChanged);
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodRecordingOptions);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.trkBarRecompressFrameRate);
            this.panelControl1.Controls.Add(this.tableLayoutPanel2);
            this.panelControl1.Controls.Add(this.trkBarRecompressDays);
            this.panelControl1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableRecompress", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.panelControl1.Name = "panelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // trkBarRecompressFrameRate
            // 
            resources.ApplyResources(this.trkBarRecompressFrameRate, "trkBarRecompressFrameRate");
            this.trkBarRecompressFrameRate.Appearance.Options.UseFont = true;
            this.trkBarRecompressFrameRate.CurrentValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trkBarRecompressFrameRate.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.pmodBindingSource, "RecompressFrameRate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarRecompressFrameRate.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.pmodBindingSource, "RecompressFrameRateMaxValue", true));
            this.trkBarRecompressFrameRate.DataBindings.Add(new System.Windows.Forms.Binding("Minimum", this.pmodBindingSource, "RecompressFrameRateMinValue", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.trkBarRecompressFrameRate.Maximum = 30;
            this.trkBarRecompressFrameRate.Minimum = 1;
            this.trkBarRecompressFrameRate.Name = "trkBarRecompressFrameRate";
            this.trkBarRecompressFrameRate.VisibleNameLabel = false;
            this.trkBarRecompressFrameRate.VisibleRangeLabel = false;
            this.trkBarRecompressFrameRate.VisibleUnitLabel = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // trkBarRecompressDays
            // 
            resources.ApplyResources(this.trkBarRecompressDays, "trkBarRecompressDays");
            this.trkBarRecompressDays.Appearance.Options.UseFont = true;
            this.trkBarRecompressDays.CurrentValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trkBarRecompressDays.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.pmodBindingSource, "RecompressDays", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarRecompressDays.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.pmodBindingSource, "RecompressDaysMaxValue", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.trkBarRecompressDays.DataBindings.Add(new System.Windows.Forms.Binding("Minimum", this.pmodBindingSource, "RecompressDaysMinValue", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.trkBarRecompressDays.Maximum = 100;
            this.trkBarRecompressDays.Minimum = 10;
            this.trkBarRecompressDays.Name = "trkBarRecompressDays";
            this.trkBarRecompressDays.VisibleNameLabel = false;
            this.trkBarRecompressDays.VisibleRangeLabel = false;
            this.trkBarRecompressDays.VisibleUnitLabel = false;
            // 
            // panRecordingStorage
            // 
            resources.ApplyResources(this.panRecordingStorage, "panRecordingStorage");
            this.panRecordingStorage.Appearance.Options.UseFont = true;
            this.panRecordingStorage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panRecordingStorage.Controls.Add(this.tableLayoutPanel1);
            this.panRecordingStorage.Controls.Add(this.trkBarMaximumRecordDays);
            this.panRecordingStorage.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.pmodBindingSource, "EnableMaximumRecordDays", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.panRecordingStorage.Name = "panRecordingStorage";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // trkBarMaximumRecordDays
            // 
            resources.ApplyResources(this.trkBarMaximumRecordDays, "trkBarMaximumRecordDays");
            this.trkBarMaximumRecordDays.Appearance.Options.UseFont = true;
            this.trkBarMaximumRecordDays.CurrentValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.trkBarMaximumRecordDays.DataBindings.Add(new System.Windows.Forms.Binding("CurrentValue", this.pmodBindingSource, "MaximumRecordDays", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trkBarMaximumRecordDays.DataBindings.Add(new System.Windows.Forms.Binding("Maximum", this.pmodBindingSource, "MaximumRecordDaysMaxValue", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.trkBarMaximumRecordDays.DataBindings.Add(new System.Windows.Forms.Binding("Minimum", this.pmodBindingSource, "MaximumRecordDaysMinValue", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.trkBarMaximumRecordDays.Maximum = 100;
            this.trkBarMaximumRecordDays.Minimum = 10;
            this.trkBarMaximumRecordDays.Name = "trkBarMaximumRecordDays";
            this.trkBarMaximumRecordDays.VisibleNameLabel = false;
            this.trkBarMaximumRecordDays.VisibleRangeLabel = false;
            this.trkBarMaximumRecordDays.VisibleUnitLabel = true;
            this.trkBarMaximumRecordDays.Load += new System.EventHandler(this.trkBarMaximumRecordDays_Load);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.chkEnableMaximumRecordDays);
            this.groupControl1.Controls.Add(this.panRecordingStorage);
            this.groupControl1.Name = "groupControl1";
            // 
            // chkEnableMaximumRecordDays
            // 
            this.chkEnableMaximumRecordDays.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.pmodBindingSource, "EnableMaximumRecordDays", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkEnableMaximumRecordDays, "chkEnableMaximumRecordDays");
            this.chkEnableMaximumRecordDays.Name = "chkEnableMaximumRecordDays";
            this.chkEnableMaximumRecordDays.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkEnableMaximumRecordDays.Properties.Appearance.Font")));
            this.chkEnableMaximumRecordDays.Properties.Appearance.Options.UseFont = true;
            this.chkEnableMaximumRecordDays.Properties.AutoWidth = true;
            this.chkEnableMaximumRecordDays.Properties.Caption = resources.GetString("chkEnableMaximumRecordDays.Properties.Caption");
            // 
            // PageRecordingOptions
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Name = "PageRecordingOptions";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageRecordingOptions_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableRecompress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panRecordingStorage)).EndInit();
            this.panRecordingStorage.ResumeLayout(false);
            this.panRecordingStorage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableMaximumRecordDays.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panRecordingStorage;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarMaximumRecordDays;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit chkEnableMaximumRecordDays;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit chkEnableRecompress;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarRecompressDays;
        private Teldalia.Client.Shared.Controls.TeldaliaTrackBar trkBarRecompressFrameRate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Teldalia.Client.Shared.Controls.HelpTipIcon helpTipIcon1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private System.Windows.Forms.BindingSource pmodBindingSource;

    }
}
