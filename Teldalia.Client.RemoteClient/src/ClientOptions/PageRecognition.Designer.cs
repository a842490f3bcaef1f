namespace Teldalia.Client.RemoteClient.ClientOptions
{
    partial class PageRecognition
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRecognition));
            this.teldaliaGroupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.teldaliaGroupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.spinEditFRPort = new DevExpress.XtraEditors.SpinEdit();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxFRAddress = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaGroupBoxFont = new DevExpress.XtraEditors.GroupControl();
            this.spinEditLPRPort = new DevExpress.XtraEditors.SpinEdit();
            this.label28 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxLPRAddress = new DevExpress.XtraEditors.TextEdit();
            this.label27 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox4)).BeginInit();
            this.teldaliaGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).BeginInit();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFRPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFRAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBoxFont)).BeginInit();
            this.teldaliaGroupBoxFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLPRPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLPRAddress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaGroupBox4
            // 
            this.teldaliaGroupBox4.AccessibleDescription = null;
            this.teldaliaGroupBox4.AccessibleName = null;
            resources.ApplyResources(this.teldaliaGroupBox4, "teldaliaGroupBox4");
            this.teldaliaGroupBox4.Controls.Add(this.teldaliaGroupBox1);
            this.teldaliaGroupBox4.Controls.Add(this.teldaliaGroupBoxFont);
            this.teldaliaGroupBox4.Name = "teldaliaGroupBox4";
            // 
            // teldaliaGroupBox1
            // 
            this.teldaliaGroupBox1.AccessibleDescription = null;
            this.teldaliaGroupBox1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.Controls.Add(this.spinEditFRPort);
            this.teldaliaGroupBox1.Controls.Add(this.label1);
            this.teldaliaGroupBox1.Controls.Add(this.textBoxFRAddress);
            this.teldaliaGroupBox1.Controls.Add(this.label2);
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            // 
            // spinEditFRPort
            // 
            resources.ApplyResources(this.spinEditFRPort, "spinEditFRPort");
            this.spinEditFRPort.BackgroundImage = null;
            this.spinEditFRPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "FaceRecognitionPort", true));
            this.spinEditFRPort.Name = "spinEditFRPort";
            this.spinEditFRPort.Properties.AccessibleDescription = null;
            this.spinEditFRPort.Properties.AccessibleName = null;
            this.spinEditFRPort.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("spinEditFRPort.Properties.Appearance.Font")));
            this.spinEditFRPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditFRPort.Properties.Appearance.GradientMode")));
            this.spinEditFRPort.Properties.Appearance.Image = null;
            this.spinEditFRPort.Properties.Appearance.Options.UseFont = true;
            this.spinEditFRPort.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditFRPort.Properties.AutoHeight")));
            this.spinEditFRPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditFRPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEditFRPort.Properties.Mask.AutoComplete")));
            this.spinEditFRPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEditFRPort.Properties.Mask.BeepOnError")));
            this.spinEditFRPort.Properties.Mask.EditMask = resources.GetString("spinEditFRPort.Properties.Mask.EditMask");
            this.spinEditFRPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditFRPort.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditFRPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditFRPort.Properties.Mask.MaskType")));
            this.spinEditFRPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEditFRPort.Properties.Mask.PlaceHolder")));
            this.spinEditFRPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditFRPort.Properties.Mask.SaveLiteral")));
            this.spinEditFRPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditFRPort.Properties.Mask.ShowPlaceHolders")));
            this.spinEditFRPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditFRPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditFRPort.Properties.NullValuePrompt = resources.GetString("spinEditFRPort.Properties.NullValuePrompt");
            this.spinEditFRPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEditFRPort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Teldalia.Client.RemoteClient.ClientOptions.OptionManager);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Appearance.DisabledImage = null;
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            this.label1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label1.Appearance.GradientMode")));
            this.label1.Appearance.HoverImage = null;
            this.label1.Appearance.Image = null;
            this.label1.Appearance.PressedImage = null;
            this.label1.Name = "label1";
            // 
            // textBoxFRAddress
            // 
            resources.ApplyResources(this.textBoxFRAddress, "textBoxFRAddress");
            this.textBoxFRAddress.BackgroundImage = null;
            this.textBoxFRAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "FaceRecognitionAddress", true));
            this.textBoxFRAddress.EditValue = null;
            this.textBoxFRAddress.Name = "textBoxFRAddress";
            this.textBoxFRAddress.Properties.AccessibleDescription = null;
            this.textBoxFRAddress.Properties.AccessibleName = null;
            this.textBoxFRAddress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxFRAddress.Properties.Appearance.Font")));
            this.textBoxFRAddress.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxFRAddress.Properties.Appearance.GradientMode")));
            this.textBoxFRAddress.Properties.Appearance.Image = null;
            this.textBoxFRAddress.Properties.Appearance.Options.UseFont = true;
            this.textBoxFRAddress.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxFRAddress.Properties.AutoHeight")));
            this.textBoxFRAddress.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxFRAddress.Properties.Mask.AutoComplete")));
            this.textBoxFRAddress.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxFRAddress.Properties.Mask.BeepOnError")));
            this.textBoxFRAddress.Properties.Mask.EditMask = resources.GetString("textBoxFRAddress.Properties.Mask.EditMask");
            this.textBoxFRAddress.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxFRAddress.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxFRAddress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxFRAddress.Properties.Mask.MaskType")));
            this.textBoxFRAddress.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxFRAddress.Properties.Mask.PlaceHolder")));
            this.textBoxFRAddress.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxFRAddress.Properties.Mask.SaveLiteral")));
            this.textBoxFRAddress.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxFRAddress.Properties.Mask.ShowPlaceHolders")));
            this.textBoxFRAddress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxFRAddress.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxFRAddress.Properties.NullValuePrompt = resources.GetString("textBoxFRAddress.Properties.NullValuePrompt");
            this.textBoxFRAddress.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxFRAddress.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Appearance.DisabledImage = null;
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            this.label2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label2.Appearance.GradientMode")));
            this.label2.Appearance.HoverImage = null;
            this.label2.Appearance.Image = null;
            this.label2.Appearance.PressedImage = null;
            this.label2.Name = "label2";
            // 
            // teldaliaGroupBoxFont
            // 
            this.teldaliaGroupBoxFont.AccessibleDescription = null;
            this.teldaliaGroupBoxFont.AccessibleName = null;
            resources.ApplyResources(this.teldaliaGroupBoxFont, "teldaliaGroupBoxFont");
            this.teldaliaGroupBoxFont.Controls.Add(this.spinEditLPRPort);
            this.teldaliaGroupBoxFont.Controls.Add(this.label28);
            this.teldaliaGroupBoxFont.Controls.Add(this.textBoxLPRAddress);
            this.teldaliaGroupBoxFont.Controls.Add(this.label27);
            this.teldaliaGroupBoxFont.Name = "teldaliaGroupBoxFont";
            // 
            // spinEditLPRPort
            // 
            resources.ApplyResources(this.spinEditLPRPort, "spinEditLPRPort");
            this.spinEditLPRPort.BackgroundImage = null;
            this.spinEditLPRPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "LPRPort", true));
            this.spinEditLPRPort.Name = "spinEditLPRPort";
            this.spinEditLPRPort.Properties.AccessibleDescription = null;
            this.spinEditLPRPort.Properties.AccessibleName = null;
            this.spinEditLPRPort.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("spinEditLPRPort.Properties.Appearance.Font")));
            this.spinEditLPRPort.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditLPRPort.Properties.Appearance.GradientMode")));
            this.spinEditLPRPort.Properties.Appearance.Image = null;
            this.spinEditLPRPort.Properties.Appearance.Options.UseFont = true;
            this.spinEditLPRPort.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditLPRPort.Properties.AutoHeight")));
            this.spinEditLPRPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditLPRPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEditLPRPort.Properties.Mask.AutoComplete")));
            this.spinEditLPRPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEditLPRPort.Properties.Mask.BeepOnError")));
            this.spinEditLPRPort.Properties.Mask.EditMask = resources.GetString("spinEditLPRPort.Properties.Mask.EditMask");
            this.spinEditLPRPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditLPRPort.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditLPRPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditLPRPort.Properties.Mask.MaskType")));
            this.spinEditLPRPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEditLPRPort.Properties.Mask.PlaceHolder")));
            this.spinEditLPRPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditLPRPort.Properties.Mask.SaveLiteral")));
            this.spinEditLPRPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditLPRPort.Properties.Mask.ShowPlaceHolders")));
            this.spinEditLPRPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditLPRPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditLPRPort.Properties.NullValuePrompt = resources.GetString("spinEditLPRPort.Properties.NullValuePrompt");
            this.spinEditLPRPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEditLPRPort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label28
            // 
            this.label28.AccessibleDescription = null;
            this.label28.AccessibleName = null;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Appearance.DisabledImage = null;
            this.label28.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label28.Appearance.Font")));
            this.label28.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label28.Appearance.GradientMode")));
            this.label28.Appearance.HoverImage = null;
            this.label28.Appearance.Image = null;
            this.label28.Appearance.PressedImage = null;
            this.label28.Name = "label28";
            // 
            // textBoxLPRAddress
            // 
            resources.ApplyResources(this.textBoxLPRAddress, "textBoxLPRAddress");
            this.textBoxLPRAddress.BackgroundImage = null;
            this.textBoxLPRAddress.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSource1, "LPRAddress", true));
            this.textBoxLPRAddress.EditValue = null;
            this.textBoxLPRAddress.Name = "textBoxLPRAddress";
            this.textBoxLPRAddress.Properties.AccessibleDescription = null;
            this.textBoxLPRAddress.Properties.AccessibleName = null;
            this.textBoxLPRAddress.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textBoxLPRAddress.Properties.Appearance.Font")));
            this.textBoxLPRAddress.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("textBoxLPRAddress.Properties.Appearance.GradientMode")));
            this.textBoxLPRAddress.Properties.Appearance.Image = null;
            this.textBoxLPRAddress.Properties.Appearance.Options.UseFont = true;
            this.textBoxLPRAddress.Properties.AutoHeight = ((bool)(resources.GetObject("textBoxLPRAddress.Properties.AutoHeight")));
            this.textBoxLPRAddress.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textBoxLPRAddress.Properties.Mask.AutoComplete")));
            this.textBoxLPRAddress.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textBoxLPRAddress.Properties.Mask.BeepOnError")));
            this.textBoxLPRAddress.Properties.Mask.EditMask = resources.GetString("textBoxLPRAddress.Properties.Mask.EditMask");
            this.textBoxLPRAddress.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textBoxLPRAddress.Properties.Mask.IgnoreMaskBlank")));
            this.textBoxLPRAddress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textBoxLPRAddress.Properties.Mask.MaskType")));
            this.textBoxLPRAddress.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textBoxLPRAddress.Properties.Mask.PlaceHolder")));
            this.textBoxLPRAddress.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textBoxLPRAddress.Properties.Mask.SaveLiteral")));
            this.textBoxLPRAddress.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textBoxLPRAddress.Properties.Mask.ShowPlaceHolders")));
            this.textBoxLPRAddress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textBoxLPRAddress.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textBoxLPRAddress.Properties.NullValuePrompt = resources.GetString("textBoxLPRAddress.Properties.NullValuePrompt");
            this.textBoxLPRAddress.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textBoxLPRAddress.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label27
            // 
            this.label27.AccessibleDescription = null;
            this.label27.AccessibleName = null;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Appearance.DisabledImage = null;
            this.label27.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label27.Appearance.Font")));
            this.label27.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("label27.Appearance.GradientMode")));
            this.label27.Appearance.HoverImage = null;
            this.label27.Appearance.Image = null;
            this.label27.Appearance.PressedImage = null;
            this.label27.Name = "label27";
            // 
            // PageRecognition
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.teldaliaGroupBox4);
            this.Name = "PageRecognition";
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox4)).EndInit();
            this.teldaliaGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).EndInit();
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFRPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFRAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBoxFont)).EndInit();
            this.teldaliaGroupBoxFont.ResumeLayout(false);
            this.teldaliaGroupBoxFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLPRPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLPRAddress.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox4;
        private DevExpress.XtraEditors.SpinEdit spinEditLPRPort;
        private DevExpress.XtraEditors.LabelControl label28;
        private DevExpress.XtraEditors.LabelControl label27;
        private DevExpress.XtraEditors.TextEdit textBoxLPRAddress;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBoxFont;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox1;
        private DevExpress.XtraEditors.SpinEdit spinEditFRPort;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit textBoxFRAddress;
        private DevExpress.XtraEditors.LabelControl label2;
        private System.Windows.Forms.BindingSource bindingSource1;
    }
}
