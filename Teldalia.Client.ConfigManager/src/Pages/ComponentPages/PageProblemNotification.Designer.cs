namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageProblemNotification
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageProblemNotification));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.teldaliaGroupBox1 = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.spinSSDisconnectionPeriod = new DevExpress.XtraEditors.SpinEdit();
            this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.spinDeviceDisconnectionPeriod = new DevExpress.XtraEditors.SpinEdit();
            this.spinVideoLossPeriod = new DevExpress.XtraEditors.SpinEdit();
            this.chkSSDisconnection = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chkDeviceDisconnection = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkVideoLoss = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSSDisconnectionPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDeviceDisconnectionPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinVideoLossPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSSDisconnection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeviceDisconnection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVideoLoss.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaGroupBox1
            // 
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.BackgroundColor = System.Drawing.Color.Transparent;
            this.teldaliaGroupBox1.BackgroundGradientColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.None;
            this.teldaliaGroupBox1.BorderColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox1.BorderThickness = 1F;
            this.teldaliaGroupBox1.Controls.Add(this.spinSSDisconnectionPeriod);
            this.teldaliaGroupBox1.Controls.Add(this.spinDeviceDisconnectionPeriod);
            this.teldaliaGroupBox1.Controls.Add(this.spinVideoLossPeriod);
            this.teldaliaGroupBox1.Controls.Add(this.chkSSDisconnection);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl4);
            this.teldaliaGroupBox1.Controls.Add(this.chkDeviceDisconnection);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl3);
            this.teldaliaGroupBox1.Controls.Add(this.chkVideoLoss);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl2);
            this.teldaliaGroupBox1.Controls.Add(this.labelControl1);
            this.teldaliaGroupBox1.CustomGroupBoxColor = System.Drawing.Color.White;
            this.teldaliaGroupBox1.DisabledForeColor = System.Drawing.Color.Gray;
            this.teldaliaGroupBox1.FixTopPositionOfBody = true;
            this.teldaliaGroupBox1.GroupImage = null;
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            this.teldaliaGroupBox1.PaintGroupBox = false;
            this.teldaliaGroupBox1.RoundCorners = 5;
            this.teldaliaGroupBox1.ShadowColor = System.Drawing.Color.DarkGray;
            this.teldaliaGroupBox1.ShadowControl = false;
            this.teldaliaGroupBox1.ShadowThickness = 3;
            this.teldaliaGroupBox1.ShowTitleGroupBox = true;
            this.teldaliaGroupBox1.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.teldaliaGroupBox1.TitleStringFormat = stringFormat1;
            this.teldaliaGroupBox1.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // spinSSDisconnectionPeriod
            // 
            this.spinSSDisconnectionPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "SSConnectionLostPeriod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinSSDisconnectionPeriod, "spinSSDisconnectionPeriod");
            this.spinSSDisconnectionPeriod.Name = "spinSSDisconnectionPeriod";
            this.spinSSDisconnectionPeriod.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinSSDisconnectionPeriod.Properties.Appearance.Options.UseFont = true;
            this.spinSSDisconnectionPeriod.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinSSDisconnectionPeriod.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinSSDisconnectionPeriod.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinSSDisconnectionPeriod.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinSSDisconnectionPeriod.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinSSDisconnectionPeriod.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinSSDisconnectionPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinSSDisconnectionPeriod.Properties.IsFloatValue = false;
            this.spinSSDisconnectionPeriod.Properties.Mask.EditMask = resources.GetString("spinSSDisconnectionPeriod.Properties.Mask.EditMask");
            this.spinSSDisconnectionPeriod.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spinSSDisconnectionPeriod.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // pmodBindingSource
            // 
            this.pmodBindingSource.DataSource = typeof(Teldalia.Client.PresentationModel.ConfigManager.PmodProblemNotification);
            // 
            // spinDeviceDisconnectionPeriod
            // 
            this.spinDeviceDisconnectionPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "DeviceConnectionLostPeriod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinDeviceDisconnectionPeriod, "spinDeviceDisconnectionPeriod");
            this.spinDeviceDisconnectionPeriod.Name = "spinDeviceDisconnectionPeriod";
            this.spinDeviceDisconnectionPeriod.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinDeviceDisconnectionPeriod.Properties.Appearance.Options.UseFont = true;
            this.spinDeviceDisconnectionPeriod.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinDeviceDisconnectionPeriod.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinDeviceDisconnectionPeriod.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinDeviceDisconnectionPeriod.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinDeviceDisconnectionPeriod.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinDeviceDisconnectionPeriod.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinDeviceDisconnectionPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinDeviceDisconnectionPeriod.Properties.IsFloatValue = false;
            this.spinDeviceDisconnectionPeriod.Properties.Mask.EditMask = resources.GetString("spinDeviceDisconnectionPeriod.Properties.Mask.EditMask");
            this.spinDeviceDisconnectionPeriod.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spinDeviceDisconnectionPeriod.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // spinVideoLossPeriod
            // 
            this.spinVideoLossPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "VideoLossPeriod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.spinVideoLossPeriod, "spinVideoLossPeriod");
            this.spinVideoLossPeriod.Name = "spinVideoLossPeriod";
            this.spinVideoLossPeriod.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinVideoLossPeriod.Properties.Appearance.Options.UseFont = true;
            this.spinVideoLossPeriod.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinVideoLossPeriod.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinVideoLossPeriod.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinVideoLossPeriod.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinVideoLossPeriod.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinVideoLossPeriod.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinVideoLossPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinVideoLossPeriod.Properties.IsFloatValue = false;
            this.spinVideoLossPeriod.Properties.Mask.EditMask = resources.GetString("spinVideoLossPeriod.Properties.Mask.EditMask");
            this.spinVideoLossPeriod.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.spinVideoLossPeriod.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // chkSSDisconnection
            // 
            this.chkSSDisconnection.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableSSConnectionLost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkSSDisconnection, "chkSSDisconnection");
            this.chkSSDisconnection.Name = "chkSSDisconnection";
            this.chkSSDisconnection.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSSDisconnection.Properties.Appearance.Options.UseFont = true;
            this.chkSSDisconnection.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSSDisconnection.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSSDisconnection.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSSDisconnection.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSSDisconnection.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkSSDisconnection.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkSSDisconnection.Properties.Caption = resources.GetString("chkSSDisconnection.Properties.Caption");
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // chkDeviceDisconnection
            // 
            this.chkDeviceDisconnection.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableDeviceConnectionLost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkDeviceDisconnection, "chkDeviceDisconnection");
            this.chkDeviceDisconnection.Name = "chkDeviceDisconnection";
            this.chkDeviceDisconnection.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkDeviceDisconnection.Properties.Appearance.Options.UseFont = true;
            this.chkDeviceDisconnection.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkDeviceDisconnection.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkDeviceDisconnection.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkDeviceDisconnection.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkDeviceDisconnection.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkDeviceDisconnection.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkDeviceDisconnection.Properties.Caption = resources.GetString("chkDeviceDisconnection.Properties.Caption");
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // chkVideoLoss
            // 
            this.chkVideoLoss.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "EnableVideoLoss", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.chkVideoLoss, "chkVideoLoss");
            this.chkVideoLoss.Name = "chkVideoLoss";
            this.chkVideoLoss.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkVideoLoss.Properties.Appearance.Options.UseFont = true;
            this.chkVideoLoss.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkVideoLoss.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkVideoLoss.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkVideoLoss.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkVideoLoss.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.chkVideoLoss.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkVideoLoss.Properties.Caption = resources.GetString("chkVideoLoss.Properties.Caption");
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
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
            // PageProblemNotification
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.teldaliaGroupBox1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageProblemNotification";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageProblemNotification_Validating);
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinSSDisconnectionPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinDeviceDisconnectionPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinVideoLossPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSSDisconnection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDeviceDisconnection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkVideoLoss.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox teldaliaGroupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkVideoLoss;
        private DevExpress.XtraEditors.SpinEdit spinVideoLossPeriod;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkDeviceDisconnection;
        private DevExpress.XtraEditors.SpinEdit spinDeviceDisconnectionPeriod;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinSSDisconnectionPeriod;
        private DevExpress.XtraEditors.CheckEdit chkSSDisconnection;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.BindingSource pmodBindingSource;
    }
}
