namespace Teldalia.Client.Shared.Controls
{
    partial class TeldaliaTrackBar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeldaliaTrackBar));
            this.spinControl = new DevExpress.XtraEditors.SpinEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.trkControl = new DevExpress.XtraEditors.ZoomTrackBarControl();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.lblUnit = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spinControl
            // 
            resources.ApplyResources(this.spinControl, "spinControl");
            this.spinControl.BackgroundImage = null;
            this.spinControl.Name = "spinControl";
            this.spinControl.Properties.AccessibleDescription = null;
            this.spinControl.Properties.AccessibleName = null;
            this.spinControl.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinControl.Properties.Appearance.GradientMode")));
            this.spinControl.Properties.Appearance.Image = null;
            this.spinControl.Properties.Appearance.Options.UseFont = true;
            this.spinControl.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinControl.Properties.AppearanceDisabled.GradientMode")));
            this.spinControl.Properties.AppearanceDisabled.Image = null;
            this.spinControl.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinControl.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinControl.Properties.AppearanceFocused.GradientMode")));
            this.spinControl.Properties.AppearanceFocused.Image = null;
            this.spinControl.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinControl.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinControl.Properties.AppearanceReadOnly.GradientMode")));
            this.spinControl.Properties.AppearanceReadOnly.Image = null;
            this.spinControl.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinControl.Properties.AutoHeight = ((bool)(resources.GetObject("spinControl.Properties.AutoHeight")));
            this.spinControl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinControl.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.spinControl.Properties.IsFloatValue = false;
            this.spinControl.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinControl.Properties.Mask.AutoComplete")));
            this.spinControl.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinControl.Properties.Mask.BeepOnError")));
            this.spinControl.Properties.Mask.EditMask = resources.GetString("spinControl.Properties.Mask.EditMask");
            this.spinControl.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinControl.Properties.Mask.IgnoreMaskBlank")));
            this.spinControl.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinControl.Properties.Mask.MaskType")));
            this.spinControl.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinControl.Properties.Mask.PlaceHolder")));
            this.spinControl.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinControl.Properties.Mask.SaveLiteral")));
            this.spinControl.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinControl.Properties.Mask.ShowPlaceHolders")));
            this.spinControl.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinControl.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinControl.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinControl.Properties.NullValuePrompt = resources.GetString("spinControl.Properties.NullValuePrompt");
            this.spinControl.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinControl.Properties.NullValuePromptShowForEmptyValue")));
            this.spinControl.EditValueChanged += new System.EventHandler(this.spinControl_EditValueChanged);
            this.spinControl.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinControl_EditValueChanging);
            this.spinControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.spinControl_KeyUp);
            this.spinControl.Validated += new System.EventHandler(this.spinControl_Validated);
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // trkControl
            // 
            resources.ApplyResources(this.trkControl, "trkControl");
            this.trkControl.BackgroundImage = null;
            this.trkControl.EditValue = null;
            this.trkControl.Name = "trkControl";
            this.trkControl.Properties.AccessibleDescription = null;
            this.trkControl.Properties.AccessibleName = null;
            this.trkControl.Properties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("trkControl.Properties.Orientation")));
            this.trkControl.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowUpLeft;
            this.trkControl.Properties.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trkControl_Properties_MouseWheel);
            this.trkControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkControl_MouseUp);
            this.trkControl.EditValueChanged += new System.EventHandler(this.trkControl_EditValueChanged);
            this.trkControl.SizeChanged += new System.EventHandler(this.trkControl_SizeChanged);
            this.trkControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.trkControl_KeyUp);
            this.trkControl.Validated += new System.EventHandler(this.trkControl_Validated);
            this.trkControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trkControl_KeyDown);
            // 
            // lblRange
            // 
            this.lblRange.AccessibleDescription = null;
            this.lblRange.AccessibleName = null;
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Appearance.DisabledImage = null;
            this.lblRange.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblRange.Appearance.ForeColor")));
            this.lblRange.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblRange.Appearance.GradientMode")));
            this.lblRange.Appearance.HoverImage = null;
            this.lblRange.Appearance.Image = null;
            this.lblRange.Appearance.PressedImage = null;
            this.lblRange.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRange.Name = "lblRange";
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleDescription = null;
            this.lblUnit.AccessibleName = null;
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Appearance.DisabledImage = null;
            this.lblUnit.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblUnit.Appearance.ForeColor")));
            this.lblUnit.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblUnit.Appearance.GradientMode")));
            this.lblUnit.Appearance.HoverImage = null;
            this.lblUnit.Appearance.Image = null;
            this.lblUnit.Appearance.PressedImage = null;
            this.lblUnit.Name = "lblUnit";
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblName);
            this.panelControl1.Controls.Add(this.lblRange);
            this.panelControl1.Name = "panelControl1";
            // 
            // TeldaliaTrackBar
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("TeldaliaTrackBar.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.trkControl);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.spinControl);
            this.Name = "TeldaliaTrackBar";
            ((System.ComponentModel.ISupportInitialize)(this.spinControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit spinControl;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.ZoomTrackBarControl trkControl;
        private DevExpress.XtraEditors.LabelControl lblRange;
        private DevExpress.XtraEditors.LabelControl lblUnit;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
