namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageGlobalSystemSettings
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageGlobalSystemSettings));
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.panelTourPeriodTime = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTourPeriodTime = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditRestartTour = new DevExpress.XtraEditors.CheckEdit();
            this.configPagePanel1 = new Teldalia.Client.ConfigManager.ConfigPagePanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.panelTourPeriodTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTourPeriodTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRestartTour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).BeginInit();
            this.configPagePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // panelTourPeriodTime
            // 
            this.panelTourPeriodTime.AccessibleDescription = null;
            this.panelTourPeriodTime.AccessibleName = null;
            resources.ApplyResources(this.panelTourPeriodTime, "panelTourPeriodTime");
            this.panelTourPeriodTime.BackgroundImage = null;
            this.panelTourPeriodTime.Controls.Add(this.labelControl1);
            this.panelTourPeriodTime.Controls.Add(this.spinEditTourPeriodTime);
            this.panelTourPeriodTime.Font = null;
            this.panelTourPeriodTime.Name = "panelTourPeriodTime";
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spinEditTourPeriodTime
            // 
            resources.ApplyResources(this.spinEditTourPeriodTime, "spinEditTourPeriodTime");
            this.spinEditTourPeriodTime.BackgroundImage = null;
            this.spinEditTourPeriodTime.Name = "spinEditTourPeriodTime";
            this.spinEditTourPeriodTime.Properties.AccessibleDescription = null;
            this.spinEditTourPeriodTime.Properties.AccessibleName = null;
            this.spinEditTourPeriodTime.Properties.AutoHeight = ((bool)(resources.GetObject("spinEditTourPeriodTime.Properties.AutoHeight")));
            this.spinEditTourPeriodTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTourPeriodTime.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinEditTourPeriodTime.Properties.Mask.AutoComplete")));
            this.spinEditTourPeriodTime.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinEditTourPeriodTime.Properties.Mask.BeepOnError")));
            this.spinEditTourPeriodTime.Properties.Mask.EditMask = resources.GetString("spinEditTourPeriodTime.Properties.Mask.EditMask");
            this.spinEditTourPeriodTime.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinEditTourPeriodTime.Properties.Mask.IgnoreMaskBlank")));
            this.spinEditTourPeriodTime.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditTourPeriodTime.Properties.Mask.MaskType")));
            this.spinEditTourPeriodTime.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinEditTourPeriodTime.Properties.Mask.PlaceHolder")));
            this.spinEditTourPeriodTime.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinEditTourPeriodTime.Properties.Mask.SaveLiteral")));
            this.spinEditTourPeriodTime.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinEditTourPeriodTime.Properties.Mask.ShowPlaceHolders")));
            this.spinEditTourPeriodTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditTourPeriodTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditTourPeriodTime.Properties.NullValuePrompt = resources.GetString("spinEditTourPeriodTime.Properties.NullValuePrompt");
            this.spinEditTourPeriodTime.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinEditTourPeriodTime.Properties.NullValuePromptShowForEmptyValue")));
            this.spinEditTourPeriodTime.EditValueChanged += new System.EventHandler(this.spinEditTourPeriodTime_EditValueChanged);
            // 
            // checkEditRestartTour
            // 
            resources.ApplyResources(this.checkEditRestartTour, "checkEditRestartTour");
            this.checkEditRestartTour.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.SetColumnSpan(this.checkEditRestartTour, 2);
            this.checkEditRestartTour.Name = "checkEditRestartTour";
            this.checkEditRestartTour.Properties.AccessibleDescription = null;
            this.checkEditRestartTour.Properties.AccessibleName = null;
            this.checkEditRestartTour.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("checkEditRestartTour.Properties.Appearance.GradientMode")));
            this.checkEditRestartTour.Properties.Appearance.Image = null;
            this.checkEditRestartTour.Properties.Appearance.Options.UseFont = true;
            this.checkEditRestartTour.Properties.AutoHeight = ((bool)(resources.GetObject("checkEditRestartTour.Properties.AutoHeight")));
            this.checkEditRestartTour.Properties.Caption = resources.GetString("checkEditRestartTour.Properties.Caption");
            this.checkEditRestartTour.Properties.DisplayValueChecked = resources.GetString("checkEditRestartTour.Properties.DisplayValueChecked");
            this.checkEditRestartTour.Properties.DisplayValueGrayed = resources.GetString("checkEditRestartTour.Properties.DisplayValueGrayed");
            this.checkEditRestartTour.Properties.DisplayValueUnchecked = resources.GetString("checkEditRestartTour.Properties.DisplayValueUnchecked");
            this.checkEditRestartTour.CheckedChanged += new System.EventHandler(this.checkEditRestartTour_CheckedChanged);
            // 
            // configPagePanel1
            // 
            this.configPagePanel1.AccessibleDescription = null;
            this.configPagePanel1.AccessibleName = null;
            resources.ApplyResources(this.configPagePanel1, "configPagePanel1");
            this.configPagePanel1.Controls.Add(this.groupControl1);
            this.configPagePanel1.Controls.Add(this.pageButtons1);
            this.configPagePanel1.MaximumSize = new System.Drawing.Size(1024, 800);
            this.configPagePanel1.Name = "configPagePanel1";
            // 
            // groupControl1
            // 
            this.groupControl1.AccessibleDescription = null;
            this.groupControl1.AccessibleName = null;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.groupControl1.Name = "groupControl1";
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.panelTourPeriodTime, 1, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.checkEditRestartTour, 0, 0);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // PageGlobalSystemSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageGlobalSystemSettings.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.configPagePanel1);
            this.MinimumSize = new System.Drawing.Size(753, 686);
            this.Name = "PageGlobalSystemSettings";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageGlobalSystemSettings_Validating);
            this.panelTourPeriodTime.ResumeLayout(false);
            this.panelTourPeriodTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTourPeriodTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRestartTour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configPagePanel1)).EndInit();
            this.configPagePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            this.teldaliaTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.CheckEdit checkEditRestartTour;
        private System.Windows.Forms.Panel panelTourPeriodTime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditTourPeriodTime;
        private ConfigPagePanel configPagePanel1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;




    }
}
