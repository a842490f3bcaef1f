namespace Teldalia.Client.Shared.Pages {
	partial class PageLicensePopup {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			BeforeDisposeComponents(disposing);
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageLicensePopup));
			this.lookUpEditSystemKey = new DevExpress.XtraEditors.LookUpEdit();
			this.pmodBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.licenseBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.lblTrialLicenseExpired = new DevExpress.XtraEditors.LabelControl();
			this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.txtLicense = new DevExpress.XtraEditors.TextEdit();
			this.txtSystemID = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEditSystemKey.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.licenseBindingSource)).BeginInit();
			this.teldaliaTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtLicense.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSystemID.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lookUpEditSystemKey
			// 
			resources.ApplyResources(this.lookUpEditSystemKey, "lookUpEditSystemKey");
			this.lookUpEditSystemKey.BackgroundImage = null;
			this.lookUpEditSystemKey.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.pmodBindingSource, "SelectedSystemKeyItem", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lookUpEditSystemKey.EditValue = null;
			this.lookUpEditSystemKey.Name = "lookUpEditSystemKey";
			this.lookUpEditSystemKey.Properties.AccessibleDescription = null;
			this.lookUpEditSystemKey.Properties.AccessibleName = null;
			this.lookUpEditSystemKey.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditSystemKey.Properties.Appearance.GradientMode")));
			this.lookUpEditSystemKey.Properties.Appearance.Image = null;
			this.lookUpEditSystemKey.Properties.Appearance.Options.UseFont = true;
			this.lookUpEditSystemKey.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditSystemKey.Properties.AppearanceDisabled.GradientMode")));
			this.lookUpEditSystemKey.Properties.AppearanceDisabled.Image = null;
			this.lookUpEditSystemKey.Properties.AppearanceDisabled.Options.UseFont = true;
			this.lookUpEditSystemKey.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditSystemKey.Properties.AppearanceDropDown.GradientMode")));
			this.lookUpEditSystemKey.Properties.AppearanceDropDown.Image = null;
			this.lookUpEditSystemKey.Properties.AppearanceDropDown.Options.UseFont = true;
			this.lookUpEditSystemKey.Properties.AppearanceDropDownHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditSystemKey.Properties.AppearanceDropDownHeader.GradientMode")));
			this.lookUpEditSystemKey.Properties.AppearanceDropDownHeader.Image = null;
			this.lookUpEditSystemKey.Properties.AppearanceDropDownHeader.Options.UseFont = true;
			this.lookUpEditSystemKey.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditSystemKey.Properties.AppearanceFocused.GradientMode")));
			this.lookUpEditSystemKey.Properties.AppearanceFocused.Image = null;
			this.lookUpEditSystemKey.Properties.AppearanceFocused.Options.UseFont = true;
			this.lookUpEditSystemKey.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditSystemKey.Properties.AppearanceReadOnly.GradientMode")));
			this.lookUpEditSystemKey.Properties.AppearanceReadOnly.Image = null;
			this.lookUpEditSystemKey.Properties.AppearanceReadOnly.Options.UseFont = true;
			this.lookUpEditSystemKey.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpEditSystemKey.Properties.AutoHeight")));
			this.lookUpEditSystemKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditSystemKey.Properties.Buttons"))))});
			this.lookUpEditSystemKey.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpEditSystemKey.Properties.Columns"), resources.GetString("lookUpEditSystemKey.Properties.Columns1"))});
			this.lookUpEditSystemKey.Properties.DisplayMember = "NetworkInterfaceDescription";
			this.lookUpEditSystemKey.Properties.NullText = resources.GetString("lookUpEditSystemKey.Properties.NullText");
			this.lookUpEditSystemKey.Properties.NullValuePrompt = resources.GetString("lookUpEditSystemKey.Properties.NullValuePrompt");
			this.lookUpEditSystemKey.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("lookUpEditSystemKey.Properties.NullValuePromptShowForEmptyValue")));
			this.lookUpEditSystemKey.Properties.ShowHeader = false;
			// 
			// pmodBindingSource
			// 
			this.pmodBindingSource.DataSource = typeof(Teldalia.Client.Shared.Interfaces.PresentationModel.IPmodLicensePopup);
			// 
			// licenseBindingSource
			// 
			this.licenseBindingSource.DataSource = typeof(Teldalia.Common.Entities.License);
			// 
			// lblTrialLicenseExpired
			// 
			this.lblTrialLicenseExpired.AccessibleDescription = null;
			this.lblTrialLicenseExpired.AccessibleName = null;
			resources.ApplyResources(this.lblTrialLicenseExpired, "lblTrialLicenseExpired");
			this.lblTrialLicenseExpired.Appearance.DisabledImage = null;
			this.lblTrialLicenseExpired.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTrialLicenseExpired.Appearance.Font")));
			this.lblTrialLicenseExpired.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblTrialLicenseExpired.Appearance.ForeColor")));
			this.lblTrialLicenseExpired.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblTrialLicenseExpired.Appearance.GradientMode")));
			this.lblTrialLicenseExpired.Appearance.HoverImage = null;
			this.lblTrialLicenseExpired.Appearance.Image = null;
			this.lblTrialLicenseExpired.Appearance.PressedImage = null;
			this.lblTrialLicenseExpired.Name = "lblTrialLicenseExpired";
			// 
			// teldaliaTableLayoutPanel1
			// 
			this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
			this.teldaliaTableLayoutPanel1.AccessibleName = null;
			resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
			this.teldaliaTableLayoutPanel1.BackgroundImage = null;
			this.teldaliaTableLayoutPanel1.Controls.Add(this.lblTrialLicenseExpired, 0, 0);
			this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl5, 0, 1);
			this.teldaliaTableLayoutPanel1.Font = null;
			this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
			// 
			// labelControl5
			// 
			this.labelControl5.AccessibleDescription = null;
			this.labelControl5.AccessibleName = null;
			resources.ApplyResources(this.labelControl5, "labelControl5");
			this.labelControl5.Name = "labelControl5";
			// 
			// pageButtons1
			// 
			this.pageButtons1.AccessibleDescription = null;
			this.pageButtons1.AccessibleName = null;
			resources.ApplyResources(this.pageButtons1, "pageButtons1");
			this.pageButtons1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageButtons1.Appearance.GradientMode")));
			this.pageButtons1.Appearance.Image = null;
			this.pageButtons1.Appearance.Options.UseFont = true;
			this.pageButtons1.AutoSizeToText = false;
			this.pageButtons1.BackgroundImage = null;
			this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.pageButtons1.Name = "pageButtons1";
			this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
			this.pageButtons1.ShowHorzBar = false;
			this.pageButtons1.UseKeyStroke = true;
			this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
			// 
			// txtLicense
			// 
			resources.ApplyResources(this.txtLicense, "txtLicense");
			this.txtLicense.BackgroundImage = null;
			this.txtLicense.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.licenseBindingSource, "LicenseKey", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtLicense.EditValue = null;
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.Properties.AccessibleDescription = null;
			this.txtLicense.Properties.AccessibleName = null;
			this.txtLicense.Properties.AutoHeight = ((bool)(resources.GetObject("txtLicense.Properties.AutoHeight")));
			this.txtLicense.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtLicense.Properties.Mask.AutoComplete")));
			this.txtLicense.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtLicense.Properties.Mask.BeepOnError")));
			this.txtLicense.Properties.Mask.EditMask = resources.GetString("txtLicense.Properties.Mask.EditMask");
			this.txtLicense.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtLicense.Properties.Mask.IgnoreMaskBlank")));
			this.txtLicense.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtLicense.Properties.Mask.MaskType")));
			this.txtLicense.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtLicense.Properties.Mask.PlaceHolder")));
			this.txtLicense.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtLicense.Properties.Mask.SaveLiteral")));
			this.txtLicense.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtLicense.Properties.Mask.ShowPlaceHolders")));
			this.txtLicense.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtLicense.Properties.Mask.UseMaskAsDisplayFormat")));
			this.txtLicense.Properties.NullValuePrompt = resources.GetString("txtLicense.Properties.NullValuePrompt");
			this.txtLicense.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtLicense.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// txtSystemID
			// 
			resources.ApplyResources(this.txtSystemID, "txtSystemID");
			this.txtSystemID.BackgroundImage = null;
			this.txtSystemID.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.licenseBindingSource, "SystemKey", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.txtSystemID.EditValue = null;
			this.txtSystemID.Name = "txtSystemID";
			this.txtSystemID.Properties.AccessibleDescription = null;
			this.txtSystemID.Properties.AccessibleName = null;
			this.txtSystemID.Properties.AutoHeight = ((bool)(resources.GetObject("txtSystemID.Properties.AutoHeight")));
			this.txtSystemID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSystemID.Properties.Mask.AutoComplete")));
			this.txtSystemID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSystemID.Properties.Mask.BeepOnError")));
			this.txtSystemID.Properties.Mask.EditMask = resources.GetString("txtSystemID.Properties.Mask.EditMask");
			this.txtSystemID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSystemID.Properties.Mask.IgnoreMaskBlank")));
			this.txtSystemID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSystemID.Properties.Mask.MaskType")));
			this.txtSystemID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSystemID.Properties.Mask.PlaceHolder")));
			this.txtSystemID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSystemID.Properties.Mask.SaveLiteral")));
			this.txtSystemID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSystemID.Properties.Mask.ShowPlaceHolders")));
			this.txtSystemID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSystemID.Properties.Mask.UseMaskAsDisplayFormat")));
			this.txtSystemID.Properties.NullValuePrompt = resources.GetString("txtSystemID.Properties.NullValuePrompt");
			this.txtSystemID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtSystemID.Properties.NullValuePromptShowForEmptyValue")));
			this.txtSystemID.Properties.ReadOnly = true;
			// 
			// labelControl4
			// 
			this.labelControl4.AccessibleDescription = null;
			this.labelControl4.AccessibleName = null;
			resources.ApplyResources(this.labelControl4, "labelControl4");
			this.labelControl4.Name = "labelControl4";
			// 
			// labelControl3
			// 
			this.labelControl3.AccessibleDescription = null;
			this.labelControl3.AccessibleName = null;
			resources.ApplyResources(this.labelControl3, "labelControl3");
			this.labelControl3.Name = "labelControl3";
			// 
			// labelControl2
			// 
			this.labelControl2.AccessibleDescription = null;
			this.labelControl2.AccessibleName = null;
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// PageLicensePopup
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.lookUpEditSystemKey);
			this.Controls.Add(this.teldaliaTableLayoutPanel1);
			this.Controls.Add(this.pageButtons1);
			this.Controls.Add(this.txtLicense);
			this.Controls.Add(this.txtSystemID);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.labelControl2);
			this.Name = "PageLicensePopup";
			this.Validating += new System.ComponentModel.CancelEventHandler(this.PageLicensePopup_Validating);
			((System.ComponentModel.ISupportInitialize)(this.lookUpEditSystemKey.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmodBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.licenseBindingSource)).EndInit();
			this.teldaliaTableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtLicense.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSystemID.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		private global::Teldalia.Client.Shared.Interfaces.PresentationModel.IPmodLicensePopup pmodLicensePopup;
		private DevExpress.XtraEditors.LookUpEdit lookUpEditSystemKey;
		private System.Windows.Forms.BindingSource pmodBindingSource;
		private System.Windows.Forms.BindingSource licenseBindingSource;
		private DevExpress.XtraEditors.LabelControl lblTrialLicenseExpired;
		private Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private PageButtons pageButtons1;
		private DevExpress.XtraEditors.TextEdit txtLicense;
		private DevExpress.XtraEditors.TextEdit txtSystemID;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;

	}
}
