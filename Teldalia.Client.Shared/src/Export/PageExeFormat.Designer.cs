namespace Teldalia.Client.Shared.Export
{
    partial class PageExeFormat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageExeFormat));
            this.grpOption = new DevExpress.XtraEditors.GroupControl();
            this.teldaliaTableLayoutPanel4 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblPublicKey = new DevExpress.XtraEditors.LabelControl();
            this.chkPassword = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.txtFileName = new DevExpress.XtraEditors.TextEdit();
            this.lblFileName = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.butDelCamera = new DevExpress.XtraEditors.SimpleButton();
            this.butAddCamera = new DevExpress.XtraEditors.SimpleButton();
            this.lstCameras = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colCameraDisplayText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).BeginInit();
            this.grpOption.SuspendLayout();
            this.teldaliaTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCameras)).BeginInit();
            this.SuspendLayout();
            // 
            // grpOption
            // 
            this.grpOption.AccessibleDescription = null;
            this.grpOption.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.grpOption, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grpOption.AllowHtmlText"))));
            resources.ApplyResources(this.grpOption, "grpOption");
            this.grpOption.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpOption.AppearanceCaption.Font")));
            this.grpOption.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grpOption.AppearanceCaption.GradientMode")));
            this.grpOption.AppearanceCaption.Image = null;
            this.grpOption.AppearanceCaption.Options.UseFont = true;
            this.grpOption.Controls.Add(this.teldaliaTableLayoutPanel4);
            this.grpOption.Name = "grpOption";
            this.toolTipController1.SetTitle(this.grpOption, resources.GetString("grpOption.Title"));
            this.toolTipController1.SetToolTip(this.grpOption, resources.GetString("grpOption.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.grpOption, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grpOption.ToolTipIconType"))));
            // 
            // teldaliaTableLayoutPanel4
            // 
            this.teldaliaTableLayoutPanel4.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel4.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.teldaliaTableLayoutPanel4, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("teldaliaTableLayoutPanel4.AllowHtmlText"))));
            resources.ApplyResources(this.teldaliaTableLayoutPanel4, "teldaliaTableLayoutPanel4");
            this.teldaliaTableLayoutPanel4.BackgroundImage = null;
            this.teldaliaTableLayoutPanel4.Controls.Add(this.panelControl6, 0, 1);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.chkPassword, 0, 0);
            this.teldaliaTableLayoutPanel4.Controls.Add(this.panelControl2, 0, 2);
            this.teldaliaTableLayoutPanel4.Font = null;
            this.teldaliaTableLayoutPanel4.Name = "teldaliaTableLayoutPanel4";
            this.toolTipController1.SetTitle(this.teldaliaTableLayoutPanel4, resources.GetString("teldaliaTableLayoutPanel4.Title"));
            this.toolTipController1.SetToolTip(this.teldaliaTableLayoutPanel4, resources.GetString("teldaliaTableLayoutPanel4.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.teldaliaTableLayoutPanel4, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("teldaliaTableLayoutPanel4.ToolTipIconType"))));
            // 
            // panelControl6
            // 
            this.panelControl6.AccessibleDescription = null;
            this.panelControl6.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.panelControl6, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl6.AllowHtmlText"))));
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.txtPassword);
            this.panelControl6.Controls.Add(this.lblPublicKey);
            this.panelControl6.Name = "panelControl6";
            this.toolTipController1.SetTitle(this.panelControl6, resources.GetString("panelControl6.Title"));
            this.toolTipController1.SetToolTip(this.panelControl6, resources.GetString("panelControl6.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panelControl6, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl6.ToolTipIconType"))));
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.BackgroundImage = null;
            this.txtPassword.Name = "txtPassword";
            // 
            // 
            // 
            this.txtPassword.Properties.AccessibleDescription = null;
            this.txtPassword.Properties.AccessibleName = null;
            this.txtPassword.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassword.Properties.Appearance.GradientMode")));
            this.txtPassword.Properties.Appearance.Image = null;
            this.txtPassword.Properties.Appearance.Options.UseFont = true;
            this.txtPassword.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassword.Properties.AppearanceDisabled.GradientMode")));
            this.txtPassword.Properties.AppearanceDisabled.Image = null;
            this.txtPassword.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtPassword.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassword.Properties.AppearanceFocused.GradientMode")));
            this.txtPassword.Properties.AppearanceFocused.Image = null;
            this.txtPassword.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtPassword.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtPassword.Properties.AppearanceReadOnly.GradientMode")));
            this.txtPassword.Properties.AppearanceReadOnly.Image = null;
            this.txtPassword.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtPassword.Properties.AutoHeight")));
            this.txtPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPassword.Properties.Mask.AutoComplete")));
            this.txtPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPassword.Properties.Mask.BeepOnError")));
            this.txtPassword.Properties.Mask.EditMask = resources.GetString("txtPassword.Properties.Mask.EditMask");
            this.txtPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPassword.Properties.Mask.MaskType")));
            this.txtPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPassword.Properties.Mask.PlaceHolder")));
            this.txtPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPassword.Properties.Mask.SaveLiteral")));
            this.txtPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPassword.Properties.NullValuePrompt = resources.GetString("txtPassword.Properties.NullValuePrompt");
            this.txtPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPassword.Properties.NullValuePromptShowForEmptyValue")));
            this.txtPassword.Properties.UseSystemPasswordChar = true;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lblPublicKey
            // 
            this.lblPublicKey.AccessibleDescription = null;
            this.lblPublicKey.AccessibleName = null;
            resources.ApplyResources(this.lblPublicKey, "lblPublicKey");
            this.lblPublicKey.Name = "lblPublicKey";
            // 
            // chkPassword
            // 
            resources.ApplyResources(this.chkPassword, "chkDigitalSignature");
            this.chkPassword.BackgroundImage = null;
            this.chkPassword.Name = "chkDigitalSignature";
            // 
            // 
            // 
            this.chkPassword.Properties.AccessibleDescription = null;
            this.chkPassword.Properties.AccessibleName = null;
            this.chkPassword.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkDigitalSignature.Properties.Appearance.GradientMode")));
            this.chkPassword.Properties.Appearance.Image = null;
            this.chkPassword.Properties.Appearance.Options.UseFont = true;
            this.chkPassword.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkDigitalSignature.Properties.AppearanceDisabled.GradientMode")));
            this.chkPassword.Properties.AppearanceDisabled.Image = null;
            this.chkPassword.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkPassword.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkDigitalSignature.Properties.AppearanceFocused.GradientMode")));
            this.chkPassword.Properties.AppearanceFocused.Image = null;
            this.chkPassword.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkPassword.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkDigitalSignature.Properties.AppearanceReadOnly.GradientMode")));
            this.chkPassword.Properties.AppearanceReadOnly.Image = null;
            this.chkPassword.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.chkPassword.Properties.AutoHeight = ((bool)(resources.GetObject("chkDigitalSignature.Properties.AutoHeight")));
            this.chkPassword.Properties.Caption = resources.GetString("chkDigitalSignature.Properties.Caption");
            this.chkPassword.Properties.DisplayValueChecked = resources.GetString("chkDigitalSignature.Properties.DisplayValueChecked");
            this.chkPassword.Properties.DisplayValueGrayed = resources.GetString("chkDigitalSignature.Properties.DisplayValueGrayed");
            this.chkPassword.Properties.DisplayValueUnchecked = resources.GetString("chkDigitalSignature.Properties.DisplayValueUnchecked");
            this.chkPassword.CheckedChanged += new System.EventHandler(this.chkPassword_CheckedChanged);
            // 
            // panelControl2
            // 
            this.panelControl2.AccessibleDescription = null;
            this.panelControl2.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.panelControl2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl2.AllowHtmlText"))));
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.txtFileName);
            this.panelControl2.Controls.Add(this.lblFileName);
            this.panelControl2.Name = "panelControl2";
            this.toolTipController1.SetTitle(this.panelControl2, resources.GetString("panelControl2.Title"));
            this.toolTipController1.SetToolTip(this.panelControl2, resources.GetString("panelControl2.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panelControl2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl2.ToolTipIconType"))));
            // 
            // txtFileName
            // 
            resources.ApplyResources(this.txtFileName, "txtFileName");
            this.txtFileName.BackgroundImage = null;
            this.txtFileName.Name = "txtFileName";
            // 
            // 
            // 
            this.txtFileName.Properties.AccessibleDescription = null;
            this.txtFileName.Properties.AccessibleName = null;
            this.txtFileName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFileName.Properties.Appearance.GradientMode")));
            this.txtFileName.Properties.Appearance.Image = null;
            this.txtFileName.Properties.Appearance.Options.UseFont = true;
            this.txtFileName.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFileName.Properties.AppearanceDisabled.GradientMode")));
            this.txtFileName.Properties.AppearanceDisabled.Image = null;
            this.txtFileName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtFileName.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFileName.Properties.AppearanceFocused.GradientMode")));
            this.txtFileName.Properties.AppearanceFocused.Image = null;
            this.txtFileName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtFileName.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtFileName.Properties.AppearanceReadOnly.GradientMode")));
            this.txtFileName.Properties.AppearanceReadOnly.Image = null;
            this.txtFileName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtFileName.Properties.AutoHeight = ((bool)(resources.GetObject("txtFileName.Properties.AutoHeight")));
            this.txtFileName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtFileName.Properties.Mask.AutoComplete")));
            this.txtFileName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtFileName.Properties.Mask.BeepOnError")));
            this.txtFileName.Properties.Mask.EditMask = resources.GetString("txtFileName.Properties.Mask.EditMask");
            this.txtFileName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtFileName.Properties.Mask.IgnoreMaskBlank")));
            this.txtFileName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtFileName.Properties.Mask.MaskType")));
            this.txtFileName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtFileName.Properties.Mask.PlaceHolder")));
            this.txtFileName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtFileName.Properties.Mask.SaveLiteral")));
            this.txtFileName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtFileName.Properties.Mask.ShowPlaceHolders")));
            this.txtFileName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFileName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFileName.Properties.NullValuePrompt = resources.GetString("txtFileName.Properties.NullValuePrompt");
            this.txtFileName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtFileName.Properties.NullValuePromptShowForEmptyValue")));
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // lblFileName
            // 
            this.lblFileName.AccessibleDescription = null;
            this.lblFileName.AccessibleName = null;
            resources.ApplyResources(this.lblFileName, "lblFileName");
            this.lblFileName.Name = "lblFileName";
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.teldaliaTableLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("teldaliaTableLayoutPanel1.AllowHtmlText"))));
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelControl4, 0, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.lstCameras, 0, 1);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            this.toolTipController1.SetTitle(this.teldaliaTableLayoutPanel1, resources.GetString("teldaliaTableLayoutPanel1.Title"));
            this.toolTipController1.SetToolTip(this.teldaliaTableLayoutPanel1, resources.GetString("teldaliaTableLayoutPanel1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.teldaliaTableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("teldaliaTableLayoutPanel1.ToolTipIconType"))));
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.panelControl1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl1.AllowHtmlText"))));
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl1.Appearance.GradientMode")));
            this.panelControl1.Appearance.Image = null;
            this.panelControl1.Appearance.Options.UseFont = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Name = "panelControl1";
            this.toolTipController1.SetTitle(this.panelControl1, resources.GetString("panelControl1.Title"));
            this.toolTipController1.SetToolTip(this.panelControl1, resources.GetString("panelControl1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panelControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl1.ToolTipIconType"))));
            // 
            // labelControl4
            // 
            this.labelControl4.AccessibleDescription = null;
            this.labelControl4.AccessibleName = null;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.DisabledImage = null;
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl4.Appearance.GradientMode")));
            this.labelControl4.Appearance.HoverImage = null;
            this.labelControl4.Appearance.Image = null;
            this.labelControl4.Appearance.PressedImage = null;
            this.labelControl4.Name = "labelControl4";
            // 
            // panelControl4
            // 
            this.panelControl4.AccessibleDescription = null;
            this.panelControl4.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this.panelControl4, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl4.AllowHtmlText"))));
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl4.Appearance.GradientMode")));
            this.panelControl4.Appearance.Image = null;
            this.panelControl4.Appearance.Options.UseFont = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.butDelCamera);
            this.panelControl4.Controls.Add(this.butAddCamera);
            this.panelControl4.Name = "panelControl4";
            this.toolTipController1.SetTitle(this.panelControl4, resources.GetString("panelControl4.Title"));
            this.toolTipController1.SetToolTip(this.panelControl4, resources.GetString("panelControl4.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panelControl4, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl4.ToolTipIconType"))));
            // 
            // butDelCamera
            // 
            this.butDelCamera.AccessibleDescription = null;
            this.butDelCamera.AccessibleName = null;
            resources.ApplyResources(this.butDelCamera, "butDelCamera");
            this.butDelCamera.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butDelCamera.Appearance.GradientMode")));
            this.butDelCamera.Appearance.Image = null;
            this.butDelCamera.Appearance.Options.UseFont = true;
            this.butDelCamera.BackgroundImage = null;
            this.butDelCamera.Name = "butDelCamera";
            this.butDelCamera.Click += new System.EventHandler(this.butDelCamera_Click);
            // 
            // butAddCamera
            // 
            this.butAddCamera.AccessibleDescription = null;
            this.butAddCamera.AccessibleName = null;
            resources.ApplyResources(this.butAddCamera, "butAddCamera");
            this.butAddCamera.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butAddCamera.Appearance.GradientMode")));
            this.butAddCamera.Appearance.Image = null;
            this.butAddCamera.Appearance.Options.UseFont = true;
            this.butAddCamera.BackgroundImage = null;
            this.butAddCamera.Name = "butAddCamera";
            this.butAddCamera.Click += new System.EventHandler(this.butAddCamera_Click);
            // 
            // lstCameras
            // 
            this.lstCameras.AccessibleDescription = null;
            this.lstCameras.AccessibleName = null;
            this.lstCameras.AllowCopyByDragDrop = false;
            resources.ApplyResources(this.lstCameras, "lstCameras");
            this.lstCameras.BackgroundImage = null;
            this.lstCameras.CheckboxColumn = null;
            this.lstCameras.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCameraDisplayText});
            this.lstCameras.Font = null;
            this.lstCameras.Name = "lstCameras";
            this.lstCameras.OptionsBehavior.Editable = false;
            this.lstCameras.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstCameras.OptionsSelection.MultiSelect = true;
            this.lstCameras.OptionsView.ShowColumns = false;
            this.lstCameras.OptionsView.ShowHorzLines = false;
            this.lstCameras.OptionsView.ShowIndicator = false;
            this.lstCameras.OptionsView.ShowRoot = false;
            this.lstCameras.OptionsView.ShowVertLines = false;
            this.lstCameras.PopupHandler = null;
            this.lstCameras.PopupMenu = null;
            this.lstCameras.ReadOnly = false;
            this.lstCameras.UseCustomCellDrawing = false;
            this.lstCameras.UseDefaultImage = true;
            this.lstCameras.UsePreFocus = false;
            this.lstCameras.UseToolTipData = true;
            this.lstCameras.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.Live;
            // 
            // colCameraDisplayText
            // 
            resources.ApplyResources(this.colCameraDisplayText, "colCameraDisplayText");
            this.colCameraDisplayText.FieldName = "DisplayText";
            this.colCameraDisplayText.Name = "colCameraDisplayText";
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // PageExeFormat
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.toolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.grpOption);
            this.Name = "PageExeFormat";
            this.toolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            ((System.ComponentModel.ISupportInitialize)(this.grpOption)).EndInit();
            this.grpOption.ResumeLayout(false);
            this.teldaliaTableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName.Properties)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstCameras)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpOption;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel4;
        private DevExpress.XtraEditors.CheckEdit chkPassword;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblPublicKey;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.SimpleButton butDelCamera;
        private DevExpress.XtraEditors.SimpleButton butAddCamera;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstCameras;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCameraDisplayText;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TextEdit txtFileName;
        private DevExpress.XtraEditors.LabelControl lblFileName;
    }
}
