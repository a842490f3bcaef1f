 namespace Teldalia.Client.Shared.Controls.PTZControl
{
	partial class PTZTourExtend
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTZTourExtend));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditNumber = new DevExpress.XtraEditors.SpinEdit();
            this.butStart = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEditTour = new DevExpress.XtraEditors.LookUpEdit();
            this.butStop = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditTour.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spinEditNumber
            // 
            resources.ApplyResources(this.spinEditNumber, "spinEditNumber");
            this.spinEditNumber.BackgroundImage = null;
            this.spinEditNumber.Name = "spinEditNumber";
            this.spinEditNumber.Properties.AccessibleDescription = null;
            this.spinEditNumber.Properties.AccessibleName = null;
            this.spinEditNumber.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditNumber.Properties.Appearance.GradientMode")));
            this.spinEditNumber.Properties.Appearance.Image = null;
            this.spinEditNumber.Properties.Appearance.Options.UseFont = true;
            this.spinEditNumber.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditNumber.Properties.AppearanceDisabled.GradientMode")));
            this.spinEditNumber.Properties.AppearanceDisabled.Image = null;
            this.spinEditNumber.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinEditNumber.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditNumber.Properties.AppearanceFocused.GradientMode")));
            this.spinEditNumber.Properties.AppearanceFocused.Image = null;
            this.spinEditNumber.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinEditNumber.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinEditNumber.Properties.AppearanceReadOnly.GradientMode")));
            this.spinEditNumber.Properties.AppearanceReadOnly.Image = null;
            this.spinEditNumber.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.spinEditNumber.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditNumber.Properties.AutoHeight")));
            this.spinEditNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditNumber.Properties.IsFloatValue = false;
            this.spinEditNumber.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEditNumber.Properties.Mask.AutoComplete")));
            this.spinEditNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEditNumber.Properties.Mask.BeepOnError")));
            this.spinEditNumber.Properties.Mask.EditMask = resources.GetString("spinEditNumber.Properties.Mask.EditMask");
            this.spinEditNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditNumber.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditNumber.Properties.Mask.MaskType")));
            this.spinEditNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEditNumber.Properties.Mask.PlaceHolder")));
            this.spinEditNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditNumber.Properties.Mask.SaveLiteral")));
            this.spinEditNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditNumber.Properties.Mask.ShowPlaceHolders")));
            this.spinEditNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditNumber.Properties.MaxLength = 65535;
            this.spinEditNumber.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.spinEditNumber.Properties.NullValuePrompt = resources.GetString("spinEditNumber.Properties.NullValuePrompt");
            this.spinEditNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEditNumber.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEditNumber.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEditNumber_EditValueChanging);
            // 
            // butStart
            // 
            this.butStart.AccessibleDescription = null;
            this.butStart.AccessibleName = null;
            resources.ApplyResources(this.butStart, "butStart");
            this.butStart.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("butStart.Appearance.GradientMode")));
            this.butStart.Appearance.Image = null;
            this.butStart.Appearance.Options.UseFont = true;
            this.butStart.BackgroundImage = null;
            this.butStart.Name = "butStart";
            this.butStart.Click += new System.EventHandler(this.butStart_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // lookUpEditTour
            // 
            resources.ApplyResources(this.lookUpEditTour, "lookUpEditTour");
            this.lookUpEditTour.BackgroundImage = null;
            this.lookUpEditTour.EditValue = null;
            this.lookUpEditTour.Name = "lookUpEditTour";
            this.lookUpEditTour.Properties.AccessibleDescription = null;
            this.lookUpEditTour.Properties.AccessibleName = null;
            this.lookUpEditTour.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditTour.Properties.Appearance.GradientMode")));
            this.lookUpEditTour.Properties.Appearance.Image = null;
            this.lookUpEditTour.Properties.Appearance.Options.UseFont = true;
            this.lookUpEditTour.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditTour.Properties.AppearanceDisabled.GradientMode")));
            this.lookUpEditTour.Properties.AppearanceDisabled.Image = null;
            this.lookUpEditTour.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpEditTour.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditTour.Properties.AppearanceDropDown.GradientMode")));
            this.lookUpEditTour.Properties.AppearanceDropDown.Image = null;
            this.lookUpEditTour.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpEditTour.Properties.AppearanceDropDownHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditTour.Properties.AppearanceDropDownHeader.GradientMode")));
            this.lookUpEditTour.Properties.AppearanceDropDownHeader.Image = null;
            this.lookUpEditTour.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpEditTour.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditTour.Properties.AppearanceFocused.GradientMode")));
            this.lookUpEditTour.Properties.AppearanceFocused.Image = null;
            this.lookUpEditTour.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpEditTour.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lookUpEditTour.Properties.AppearanceReadOnly.GradientMode")));
            this.lookUpEditTour.Properties.AppearanceReadOnly.Image = null;
            this.lookUpEditTour.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpEditTour.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpEditTour.Properties.AutoHeight")));
            this.lookUpEditTour.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEditTour.Properties.Buttons"))))});
            this.lookUpEditTour.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpEditTour.Properties.Columns"), resources.GetString("lookUpEditTour.Properties.Columns1"))});
            this.lookUpEditTour.Properties.DisplayMember = "DisplayText";
            this.lookUpEditTour.Properties.NullText = resources.GetString("lookUpEditTour.Properties.NullText");
            this.lookUpEditTour.Properties.NullValuePrompt = resources.GetString("lookUpEditTour.Properties.NullValuePrompt");
            this.lookUpEditTour.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("lookUpEditTour.Properties.NullValuePromptShowForEmptyValue")));
            this.lookUpEditTour.Properties.ShowHeader = false;
            this.lookUpEditTour.Properties.ValueMember = "Tag";
            // 
            // butStop
            // 
            this.butStop.AccessibleDescription = null;
            this.butStop.AccessibleName = null;
            resources.ApplyResources(this.butStop, "butStop");
            this.butStop.BackgroundImage = null;
            this.butStop.Name = "butStop";
            this.butStop.Click += new System.EventHandler(this.butStop_Click);
            // 
            // PTZTourExtend
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.butStop);
            this.Controls.Add(this.lookUpEditTour);
            this.Controls.Add(this.butStart);
            this.Controls.Add(this.spinEditNumber);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "PTZTourExtend";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditTour.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
           

		}

		#endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditNumber;
        private DevExpress.XtraEditors.SimpleButton butStart;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditTour;
        private DevExpress.XtraEditors.SimpleButton butStop;

    }
}
