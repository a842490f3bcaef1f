namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageNetworkFolder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageNetworkFolder));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtLoginID = new DevExpress.XtraEditors.TextEdit();
            this.networkFolderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtLoginPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.txtNetworkPath = new DevExpress.XtraEditors.ButtonEdit();
            this.butTest = new DevExpress.XtraEditors.SimpleButton();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.grpConnectionTest = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.lblTestResult = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.loadingCircle1 = new Teldalia.Client.Shared.Controls.LoadingCircle(this.components);
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.rdoOnServer = new DevExpress.XtraEditors.CheckEdit();
            this.rdoOnClient = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkFolderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpConnectionTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoOnServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoOnClient.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Name = "labelControl1";
            // 
            // txtLoginID
            // 
            resources.ApplyResources(this.txtLoginID, "txtLoginID");
            this.txtLoginID.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.networkFolderBindingSource, "NetworkLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLoginID.Name = "txtLoginID";
            this.txtLoginID.Properties.Appearance.Options.UseFont = true;
            this.txtLoginID.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtLoginID.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtLoginID.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtLoginID.Properties.MaxLength = 30;
            // 
            // networkFolderBindingSource
            // 
            this.networkFolderBindingSource.DataSource = typeof(Teldalia.Common.Entities.NetworkDrive);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtLoginPassword
            // 
            resources.ApplyResources(this.txtLoginPassword, "txtLoginPassword");
            this.txtLoginPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.networkFolderBindingSource, "NetworkPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLoginPassword.Name = "txtLoginPassword";
            this.txtLoginPassword.Properties.Appearance.Options.UseFont = true;
            this.txtLoginPassword.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtLoginPassword.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtLoginPassword.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtLoginPassword.Properties.MaxLength = 20;
            this.txtLoginPassword.Properties.PasswordChar = '*';
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Cancel | Teldalia.Client.Shared.Pages.PageButtonsType.Apply)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // txtNetworkPath
            // 
            resources.ApplyResources(this.txtNetworkPath, "txtNetworkPath");
            this.tableLayoutPanel1.SetColumnSpan(this.txtNetworkPath, 4);
            this.txtNetworkPath.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.networkFolderBindingSource, "NetworkPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtNetworkPath.Name = "txtNetworkPath";
            this.txtNetworkPath.Properties.Appearance.Options.UseFont = true;
            this.txtNetworkPath.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtNetworkPath.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtNetworkPath.Properties.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Options.UseFont = true;
            this.txtNetworkPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtNetworkPath.Properties.Buttons"))), resources.GetString("txtNetworkPath.Properties.Buttons1"), ((int)(resources.GetObject("txtNetworkPath.Properties.Buttons2"))), ((bool)(resources.GetObject("txtNetworkPath.Properties.Buttons3"))), ((bool)(resources.GetObject("txtNetworkPath.Properties.Buttons4"))), ((bool)(resources.GetObject("txtNetworkPath.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtNetworkPath.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)), serializableAppearanceObject1, resources.GetString("txtNetworkPath.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("txtNetworkPath.Properties.Buttons8"))))});
            this.txtNetworkPath.Properties.MaxLength = 255;
            this.txtNetworkPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtNetworkPath_ButtonClick);
            this.txtNetworkPath.TextChanged += new System.EventHandler(this.txtNetworkPath_TextChanged);
            // 
            // butTest
            // 
            this.butTest.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.butTest, "butTest");
            this.butTest.Name = "butTest";
            this.butTest.Click += new System.EventHandler(this.butTest_Click);
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.tableLayoutPanel1.SetColumnSpan(this.txtDescription, 4);
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.networkFolderBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.Appearance.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtDescription.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDescription.Properties.MaxLength = 100;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtNetworkPath, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtLoginID, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLoginPassword, 4, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grpConnectionTest
            // 
            resources.ApplyResources(this.grpConnectionTest, "grpConnectionTest");
            this.grpConnectionTest.BackgroundColor = System.Drawing.Color.Transparent;
            this.grpConnectionTest.BackgroundGradientColor = System.Drawing.Color.White;
            this.grpConnectionTest.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.Vertical;
            this.grpConnectionTest.BorderColor = System.Drawing.Color.Gray;
            this.grpConnectionTest.BorderThickness = 1F;
            this.grpConnectionTest.Controls.Add(this.lblTestResult);
            this.grpConnectionTest.Controls.Add(this.loadingCircle1);
            this.grpConnectionTest.Controls.Add(this.labelControl5);
            this.grpConnectionTest.Controls.Add(this.rdoOnServer);
            this.grpConnectionTest.Controls.Add(this.rdoOnClient);
            this.grpConnectionTest.Controls.Add(this.butTest);
            this.grpConnectionTest.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grpConnectionTest.DisabledForeColor = System.Drawing.Color.Gray;
            this.grpConnectionTest.FixTopPositionOfBody = true;
            this.grpConnectionTest.GroupImage = null;
            this.grpConnectionTest.Name = "grpConnectionTest";
            this.grpConnectionTest.PaintGroupBox = false;
            this.grpConnectionTest.RoundCorners = 5;
            this.grpConnectionTest.ShadowColor = System.Drawing.Color.DarkGray;
            this.grpConnectionTest.ShadowControl = false;
            this.grpConnectionTest.ShadowThickness = 3;
            this.grpConnectionTest.ShowTitleGroupBox = true;
            this.grpConnectionTest.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.grpConnectionTest.TitleStringFormat = stringFormat1;
            this.grpConnectionTest.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // lblTestResult
            // 
            resources.ApplyResources(this.lblTestResult, "lblTestResult");
            this.lblTestResult.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTestResult.Appearance.Font")));
            this.lblTestResult.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblTestResult.Appearance.ForeColor")));
            this.lblTestResult.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTestResult.AutoMultiLine = true;
            this.lblTestResult.Name = "lblTestResult";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.InnerCircleRadius = 7;
            resources.ApplyResources(this.loadingCircle1, "loadingCircle1");
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 10;
            this.loadingCircle1.OuterCircleRadius = 9;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.StylePreset = Teldalia.Client.Shared.Controls.LoadingCircle.StylePresets.MacOSX;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // rdoOnServer
            // 
            resources.ApplyResources(this.rdoOnServer, "rdoOnServer");
            this.rdoOnServer.Name = "rdoOnServer";
            this.rdoOnServer.Properties.Appearance.Options.UseFont = true;
            this.rdoOnServer.Properties.AppearanceDisabled.Options.UseFont = true;
            this.rdoOnServer.Properties.AppearanceFocused.Options.UseFont = true;
            this.rdoOnServer.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.rdoOnServer.Properties.Caption = resources.GetString("rdoOnServer.Properties.Caption");
            this.rdoOnServer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoOnServer.Properties.RadioGroupIndex = 0;
            this.rdoOnServer.TabStop = false;
            // 
            // rdoOnClient
            // 
            resources.ApplyResources(this.rdoOnClient, "rdoOnClient");
            this.rdoOnClient.Name = "rdoOnClient";
            this.rdoOnClient.Properties.Appearance.Options.UseFont = true;
            this.rdoOnClient.Properties.AppearanceDisabled.Options.UseFont = true;
            this.rdoOnClient.Properties.AppearanceFocused.Options.UseFont = true;
            this.rdoOnClient.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.rdoOnClient.Properties.Caption = resources.GetString("rdoOnClient.Properties.Caption");
            this.rdoOnClient.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rdoOnClient.Properties.RadioGroupIndex = 0;
            // 
            // PageNetworkFolder
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpConnectionTest);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageNetworkFolder";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageNetworkFolder_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.networkFolderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoginPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetworkPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpConnectionTest.ResumeLayout(false);
            this.grpConnectionTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdoOnServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdoOnClient.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtLoginID;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtLoginPassword;
        private DevExpress.XtraEditors.LabelControl labelControl3;

        private Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.ButtonEdit txtNetworkPath;
        private DevExpress.XtraEditors.SimpleButton butTest;
        private System.Windows.Forms.BindingSource networkFolderBindingSource;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Shared.Controls.TeldaliaGroupBox grpConnectionTest;
        private DevExpress.XtraEditors.CheckEdit rdoOnServer;
        private DevExpress.XtraEditors.CheckEdit rdoOnClient;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private Shared.Controls.LoadingCircle loadingCircle1;
        private Shared.Controls.MultiLineLabel lblTestResult;
    }
}
