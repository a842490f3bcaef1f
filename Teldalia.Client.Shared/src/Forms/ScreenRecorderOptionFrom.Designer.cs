namespace Teldalia.Client.Shared.Forms {
	partial class ScreenRecorderOptionFrom {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScreenRecorderOptionFrom));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.cboResolution = new DevExpress.XtraEditors.LookUpEdit();
			this.cboScope = new DevExpress.XtraEditors.LookUpEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.chkShowCursor = new DevExpress.XtraEditors.CheckEdit();
			this.chkUseDigitalSignature = new DevExpress.XtraEditors.CheckEdit();
			this.lblSignatureKey = new DevExpress.XtraEditors.LabelControl();
			this.txtSignatureKey = new DevExpress.XtraEditors.TextEdit();
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.txtTargetPath = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.cboResolution.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboScope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkShowCursor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUseDigitalSignature.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSignatureKey.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTargetPath.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// cboResolution
			// 
			resources.ApplyResources(this.cboResolution, "cboResolution");
			this.cboResolution.Name = "cboResolution";
			this.cboResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboResolution.Properties.Buttons"))))});
			this.cboResolution.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboResolution.Properties.Columns"), resources.GetString("cboResolution.Properties.Columns1"))});
			this.cboResolution.Properties.DisplayMember = "DisplayText";
			this.cboResolution.Properties.NullText = resources.GetString("cboResolution.Properties.NullText");
			this.cboResolution.Properties.ShowHeader = false;
			this.cboResolution.Properties.ValueMember = "Value";
			// 
			// cboScope
			// 
			resources.ApplyResources(this.cboScope, "cboScope");
			this.cboScope.Name = "cboScope";
			this.cboScope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboScope.Properties.Buttons"))))});
			this.cboScope.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("cboScope.Properties.Columns"), resources.GetString("cboScope.Properties.Columns1"))});
			this.cboScope.Properties.DisplayMember = "DisplayText";
			this.cboScope.Properties.NullText = resources.GetString("cboScope.Properties.NullText");
			this.cboScope.Properties.ShowHeader = false;
			this.cboScope.Properties.ValueMember = "ID";
			// 
			// labelControl3
			// 
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// chkShowCursor
			// 
			resources.ApplyResources(this.chkShowCursor, "chkShowCursor");
			this.chkShowCursor.Name = "chkShowCursor";
			this.chkShowCursor.Properties.Caption = resources.GetString("chkShowCursor.Properties.Caption");
			// 
			// chkUseDigitalSignature
			// 
			resources.ApplyResources(this.chkUseDigitalSignature, "chkUseDigitalSignature");
			this.chkUseDigitalSignature.Name = "chkUseDigitalSignature";
			this.chkUseDigitalSignature.Properties.Caption = resources.GetString("chkUseDigitalSignature.Properties.Caption");
			this.chkUseDigitalSignature.CheckedChanged += new System.EventHandler(this.chkUseDigitalSignature_CheckedChanged);
			// 
			// lblSignatureKey
			// 
			resources.ApplyResources(this.lblSignatureKey, "lblSignatureKey");
			this.lblSignatureKey.Name = "lblSignatureKey";
			// 
			// txtSignatureKey
			// 
			resources.ApplyResources(this.txtSignatureKey, "txtSignatureKey");
			this.txtSignatureKey.Name = "txtSignatureKey";
			// 
			// pageButtons1
			// 
			this.pageButtons1.Appearance.Options.UseFont = true;
			this.pageButtons1.AutoSizeToText = false;
			this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			resources.ApplyResources(this.pageButtons1, "pageButtons1");
			this.pageButtons1.Name = "pageButtons1";
			this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
			this.pageButtons1.ShowHorzBar = true;
			this.pageButtons1.UseKeyStroke = true;
			this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
			// 
			// folderBrowserDialog1
			// 
			resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
			// 
			// txtTargetPath
			// 
			resources.ApplyResources(this.txtTargetPath, "txtTargetPath");
			this.txtTargetPath.Name = "txtTargetPath";
			serializableAppearanceObject1.Options.UseFont = true;
			this.txtTargetPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtTargetPath.Properties.Buttons"))), resources.GetString("txtTargetPath.Properties.Buttons1"), ((int)(resources.GetObject("txtTargetPath.Properties.Buttons2"))), ((bool)(resources.GetObject("txtTargetPath.Properties.Buttons3"))), ((bool)(resources.GetObject("txtTargetPath.Properties.Buttons4"))), ((bool)(resources.GetObject("txtTargetPath.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtTargetPath.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("txtTargetPath.Properties.Buttons7"), null, null, ((bool)(resources.GetObject("txtTargetPath.Properties.Buttons8"))))});
			this.txtTargetPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtTargetPath_ButtonClick);
			// 
			// labelControl4
			// 
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "avi";
			resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
			// 
			// ScreenRecorderOptionFrom
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pageButtons1);
			this.Controls.Add(this.txtSignatureKey);
			this.Controls.Add(this.chkUseDigitalSignature);
			this.Controls.Add(this.chkShowCursor);
			this.Controls.Add(this.cboScope);
			this.Controls.Add(this.cboResolution);
			this.Controls.Add(this.txtTargetPath);
			this.Controls.Add(this.lblSignatureKey);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScreenRecorderOptionFrom";
			((System.ComponentModel.ISupportInitialize)(this.cboResolution.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cboScope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkShowCursor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUseDigitalSignature.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSignatureKey.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTargetPath.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LookUpEdit cboResolution;
		private DevExpress.XtraEditors.LookUpEdit cboScope;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.CheckEdit chkShowCursor;
		private DevExpress.XtraEditors.CheckEdit chkUseDigitalSignature;
		private DevExpress.XtraEditors.LabelControl lblSignatureKey;
		private DevExpress.XtraEditors.TextEdit txtSignatureKey;
		private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private DevExpress.XtraEditors.ButtonEdit txtTargetPath;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
	}
}
