/*
 * Provides an options page for streaming and buffering settings, built on TeldaliaPageBase and
 * filled from an OptionManager. The constructor only builds the controls, so LoadData must be
 * called afterwards: it binds the user settings to the check boxes through a binding source and
 * loads the auto-select-high-resolution flag from ClientConfig. Each toggle of that check box
 * writes to ClientConfig at once and notifies the manager. When the manager finishes a cancel, the
 * page reads the restored value back into the check box without raising its change handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraEditors;

using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;


namespace Teldalia.Client.RemoteClient.ClientOptions
{


    public class PageStreamOption : TeldaliaPageBase
    {
        /// <summary>
        /// Assigned only in LoadData and null until then, so any handler that runs earlier throws a
        /// NullReferenceException.
        /// </summary>
        private OptionManager Manager;
        /// <summary>
        /// Owns the binding source created in InitializeComponent and is disposed with the page.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bindingSourceUserSetting;
        private DevExpress.XtraEditors.GroupControl m_groupBoxStreaming;
        private DevExpress.XtraEditors.CheckEdit chkAutoSelectHighResolution;
        private DevExpress.XtraEditors.GroupControl m_groupBoxBuffering;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.SpinEdit spinPTZMinumum;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.CheckEdit chkEnablePTZBuffering;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.SpinEdit spinFixMaximum;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.SpinEdit spinFixMinimum;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.CheckEdit chkEnableFixBuffering;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.SpinEdit spinPTZMaximum;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl lblBufferingNote1;
        private DevExpress.XtraEditors.LabelControl lblBufferingNote2;

        public PageStreamOption()
        {
            // Builds the controls only; they show no user data until LoadData supplies it.
            InitializeComponent();
        }


        /// <summary>
        /// Must run before the user can toggle the check box, since the handler uses Manager.
        /// </summary>
        public void LoadData(OptionManager optionManager)
        {
            Manager = optionManager;
            
            // Handlers are added on every call and never removed, so calling LoadData twice makes
            // each cancel run the restore twice.
            Manager.CancelChangesFinished += new EventHandler(Manager_CancelChangesFinished);
            Manager.SaveChangesFinished += new EventHandler(Manager_SaveChangesFinished);

            // Replaces the designer's schema-only DataSource, the UserSetting type, with the
            // model's actual user settings, so the bound check boxes show and edit real values.
            bindingSourceUserSetting.DataSource = optionManager.DataModel.UserSettings;
            // This assignment would fire CheckedChanged, because the designer attached the handler in
            // InitializeComponent, so the handler is detached while the loaded value is set.
            chkAutoSelectHighResolution.CheckedChanged -= new EventHandler(chkAutoSelectHighResolution_CheckedChanged);
            chkAutoSelectHighResolution.Checked = optionManager.ClientConfig.AutoSelectHighResolution;
            chkAutoSelectHighResolution.CheckedChanged += new EventHandler(chkAutoSelectHighResolution_CheckedChanged);
        }

        /// <summary>
        /// Empty, although LoadData subscribes it, so a finished save causes no change on this
        /// page.
        /// </summary>
        private void Manager_SaveChangesFinished(object sender, EventArgs e)
        {
        }

        void Manager_CancelChangesFinished(object sender, EventArgs e)
        {
            // Detach the handler while restoring the saved value; otherwise setting Checked raises
            // CheckedChanged, which writes the value back and reports a change through
            // OnListChanged right after a cancel.
            chkAutoSelectHighResolution.CheckedChanged -= new EventHandler(chkAutoSelectHighResolution_CheckedChanged);
            // Reads ClientConfig after the manager has restored it, so the check box shows the
            // value as it was before the cancelled edits.
            chkAutoSelectHighResolution.Checked = Manager.ClientConfig.AutoSelectHighResolution;
            // Reattach so later user clicks are again written to the configuration.
            chkAutoSelectHighResolution.CheckedChanged += new EventHandler(chkAutoSelectHighResolution_CheckedChanged);
        }

        private void chkAutoSelectHighResolution_CheckedChanged(object sender, EventArgs e)
        {
            // The configuration is changed immediately, not on save; cancel depends on Manager
            // restoring ClientConfig before raising CancelChangesFinished.
            Manager.ClientConfig.AutoSelectHighResolution = chkAutoSelectHighResolution.Checked;
            // Marks the options as having pending changes for this page.
            Manager.OnListChanged(this);
        }


        #region Component Designer generated code

        /// <summary>
        /// Disposing the container releases the binding source; the base call then disposes the
        /// page and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads captions, fonts and layout from the page's resources. Every spin edit caps its
        /// value at 5000, and all except spinFixMinimum also set a minimum of 1. The CheckedChanged
        /// handler is attached last, which is why LoadData detaches it before loading a value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageStreamOption));
            this.m_groupBoxBuffering = new DevExpress.XtraEditors.GroupControl();
            this.lblBufferingNote2 = new DevExpress.XtraEditors.LabelControl();
            this.lblBufferingNote1 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.spinFixMaximum = new DevExpress.XtraEditors.SpinEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.spinFixMinimum = new DevExpress.XtraEditors.SpinEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.chkEnableFixBuffering = new DevExpress.XtraEditors.CheckEdit();
            this.bindingSourceUserSetting = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.spinPTZMaximum = new DevExpress.XtraEditors.SpinEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.spinPTZMinumum = new DevExpress.XtraEditors.SpinEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.chkEnablePTZBuffering = new DevExpress.XtraEditors.CheckEdit();
            this.m_groupBoxStreaming = new DevExpress.XtraEditors.GroupControl();
            this.chkAutoSelectHighResolution = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_groupBoxBuffering)).BeginInit();
            this.m_groupBoxBuffering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinFixMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFixMinimum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableFixBuffering.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPTZMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPTZMinumum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnablePTZBuffering.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_groupBoxStreaming)).BeginInit();
            this.m_groupBoxStreaming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSelectHighResolution.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxBuffering
            // 
            this.m_groupBoxBuffering.AccessibleDescription = null;
            this.m_groupBoxBuffering.AccessibleName = null;
            resources.ApplyResources(this.m_groupBoxBuffering, "m_groupBoxBuffering");
            this.m_groupBoxBuffering.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("m_groupBoxBuffering.AppearanceCaption.Font")));
            this.m_groupBoxBuffering.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("m_groupBoxBuffering.AppearanceCaption.GradientMode")));
            this.m_groupBoxBuffering.AppearanceCaption.Image = null;
            this.m_groupBoxBuffering.AppearanceCaption.Options.UseFont = true;
            this.m_groupBoxBuffering.Controls.Add(this.lblBufferingNote2);
            this.m_groupBoxBuffering.Controls.Add(this.lblBufferingNote1);
            this.m_groupBoxBuffering.Controls.Add(this.label7);
            this.m_groupBoxBuffering.Controls.Add(this.spinFixMaximum);
            this.m_groupBoxBuffering.Controls.Add(this.label8);
            this.m_groupBoxBuffering.Controls.Add(this.label9);
            this.m_groupBoxBuffering.Controls.Add(this.spinFixMinimum);
            this.m_groupBoxBuffering.Controls.Add(this.label10);
            this.m_groupBoxBuffering.Controls.Add(this.chkEnableFixBuffering);
            this.m_groupBoxBuffering.Controls.Add(this.label1);
            this.m_groupBoxBuffering.Controls.Add(this.spinPTZMaximum);
            this.m_groupBoxBuffering.Controls.Add(this.label3);
            this.m_groupBoxBuffering.Controls.Add(this.label4);
            this.m_groupBoxBuffering.Controls.Add(this.spinPTZMinumum);
            this.m_groupBoxBuffering.Controls.Add(this.label5);
            this.m_groupBoxBuffering.Controls.Add(this.chkEnablePTZBuffering);
            this.m_groupBoxBuffering.Name = "m_groupBoxBuffering";
            // 
            // lblBufferingNote2
            // 
            this.lblBufferingNote2.AccessibleDescription = null;
            this.lblBufferingNote2.AccessibleName = null;
            resources.ApplyResources(this.lblBufferingNote2, "lblBufferingNote2");
            this.lblBufferingNote2.Appearance.DisabledImage = null;
            this.lblBufferingNote2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblBufferingNote2.Appearance.Font")));
            this.lblBufferingNote2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblBufferingNote2.Appearance.ForeColor")));
            this.lblBufferingNote2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblBufferingNote2.Appearance.GradientMode")));
            this.lblBufferingNote2.Appearance.HoverImage = null;
            this.lblBufferingNote2.Appearance.Image = null;
            this.lblBufferingNote2.Appearance.PressedImage = null;
            this.lblBufferingNote2.Name = "lblBufferingNote2";
            // 
            // lblBufferingNote1
            // 
            this.lblBufferingNote1.AccessibleDescription = null;
            this.lblBufferingNote1.AccessibleName = null;
            resources.ApplyResources(this.lblBufferingNote1, "lblBufferingNote1");
            this.lblBufferingNote1.Appearance.DisabledImage = null;
            this.lblBufferingNote1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblBufferingNote1.Appearance.Font")));
            this.lblBufferingNote1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblBufferingNote1.Appearance.ForeColor")));
            this.lblBufferingNote1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("lblBufferingNote1.Appearance.GradientMode")));
            this.lblBufferingNote1.Appearance.HoverImage = null;
            this.lblBufferingNote1.Appearance.Image = null;
            this.lblBufferingNote1.Appearance.PressedImage = null;
            this.lblBufferingNote1.Name = "lblBufferingNote1";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // spinFixMaximum
            // 
            resources.ApplyResources(this.spinFixMaximum, "spinFixMaximum");
            this.spinFixMaximum.BackgroundImage = null;
            this.spinFixMaximum.Name = "spinFixMaximum";
            this.spinFixMaximum.Properties.AccessibleDescription = null;
            this.spinFixMaximum.Properties.AccessibleName = null;
            this.spinFixMaximum.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinFixMaximum.Properties.Appearance.GradientMode")));
            this.spinFixMaximum.Properties.Appearance.Image = null;
            this.spinFixMaximum.Properties.Appearance.Options.UseFont = true;
            this.spinFixMaximum.Properties.AutoHeight = ((bool)(resources.GetObject("spinFixMaximum.Properties.AutoHeight")));
            this.spinFixMaximum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spinFixMaximum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinFixMaximum.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinFixMaximum.Properties.Mask.AutoComplete")));
            this.spinFixMaximum.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinFixMaximum.Properties.Mask.BeepOnError")));
            this.spinFixMaximum.Properties.Mask.EditMask = resources.GetString("spinFixMaximum.Properties.Mask.EditMask");
            this.spinFixMaximum.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinFixMaximum.Properties.Mask.IgnoreMaskBlank")));
            this.spinFixMaximum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinFixMaximum.Properties.Mask.MaskType")));
            this.spinFixMaximum.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinFixMaximum.Properties.Mask.PlaceHolder")));
            this.spinFixMaximum.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinFixMaximum.Properties.Mask.SaveLiteral")));
            this.spinFixMaximum.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinFixMaximum.Properties.Mask.ShowPlaceHolders")));
            this.spinFixMaximum.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinFixMaximum.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinFixMaximum.Properties.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spinFixMaximum.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinFixMaximum.Properties.NullValuePrompt = resources.GetString("spinFixMaximum.Properties.NullValuePrompt");
            this.spinFixMaximum.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinFixMaximum.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // spinFixMinimum
            // 
            resources.ApplyResources(this.spinFixMinimum, "spinFixMinimum");
            this.spinFixMinimum.BackgroundImage = null;
            this.spinFixMinimum.Name = "spinFixMinimum";
            this.spinFixMinimum.Properties.AccessibleDescription = null;
            this.spinFixMinimum.Properties.AccessibleName = null;
            this.spinFixMinimum.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinFixMinimum.Properties.Appearance.GradientMode")));
            this.spinFixMinimum.Properties.Appearance.Image = null;
            this.spinFixMinimum.Properties.Appearance.Options.UseFont = true;
            this.spinFixMinimum.Properties.AutoHeight = ((bool)(resources.GetObject("spinFixMinimum.Properties.AutoHeight")));
            this.spinFixMinimum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spinFixMinimum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinFixMinimum.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinFixMinimum.Properties.Mask.AutoComplete")));
            this.spinFixMinimum.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinFixMinimum.Properties.Mask.BeepOnError")));
            this.spinFixMinimum.Properties.Mask.EditMask = resources.GetString("spinFixMinimum.Properties.Mask.EditMask");
            this.spinFixMinimum.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinFixMinimum.Properties.Mask.IgnoreMaskBlank")));
            this.spinFixMinimum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinFixMinimum.Properties.Mask.MaskType")));
            this.spinFixMinimum.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinFixMinimum.Properties.Mask.PlaceHolder")));
            this.spinFixMinimum.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinFixMinimum.Properties.Mask.SaveLiteral")));
            this.spinFixMinimum.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinFixMinimum.Properties.Mask.ShowPlaceHolders")));
            this.spinFixMinimum.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinFixMinimum.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinFixMinimum.Properties.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spinFixMinimum.Properties.NullValuePrompt = resources.GetString("spinFixMinimum.Properties.NullValuePrompt");
            this.spinFixMinimum.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinFixMinimum.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // chkEnableFixBuffering
            // 
            resources.ApplyResources(this.chkEnableFixBuffering, "chkEnableFixBuffering");
            this.chkEnableFixBuffering.BackgroundImage = null;
            this.chkEnableFixBuffering.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "ShowCPUWarning", true));
            this.chkEnableFixBuffering.Name = "chkEnableFixBuffering";
            this.chkEnableFixBuffering.Properties.AccessibleDescription = null;
            this.chkEnableFixBuffering.Properties.AccessibleName = null;
            this.chkEnableFixBuffering.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkEnableFixBuffering.Properties.Appearance.GradientMode")));
            this.chkEnableFixBuffering.Properties.Appearance.Image = null;
            this.chkEnableFixBuffering.Properties.Appearance.Options.UseFont = true;
            this.chkEnableFixBuffering.Properties.AutoHeight = ((bool)(resources.GetObject("chkEnableFixBuffering.Properties.AutoHeight")));
            this.chkEnableFixBuffering.Properties.Caption = resources.GetString("chkEnableFixBuffering.Properties.Caption");
            this.chkEnableFixBuffering.Properties.DisplayValueChecked = resources.GetString("chkEnableFixBuffering.Properties.DisplayValueChecked");
            this.chkEnableFixBuffering.Properties.DisplayValueGrayed = resources.GetString("chkEnableFixBuffering.Properties.DisplayValueGrayed");
            this.chkEnableFixBuffering.Properties.DisplayValueUnchecked = resources.GetString("chkEnableFixBuffering.Properties.DisplayValueUnchecked");
            // 
            // bindingSourceUserSetting
            // 
            this.bindingSourceUserSetting.AllowNew = false;
            this.bindingSourceUserSetting.DataSource = typeof(Teldalia.Common.Entities.UserSetting);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // spinPTZMaximum
            // 
            resources.ApplyResources(this.spinPTZMaximum, "spinPTZMaximum");
            this.spinPTZMaximum.BackgroundImage = null;
            this.spinPTZMaximum.Name = "spinPTZMaximum";
            this.spinPTZMaximum.Properties.AccessibleDescription = null;
            this.spinPTZMaximum.Properties.AccessibleName = null;
            this.spinPTZMaximum.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinPTZMaximum.Properties.Appearance.GradientMode")));
            this.spinPTZMaximum.Properties.Appearance.Image = null;
            this.spinPTZMaximum.Properties.Appearance.Options.UseFont = true;
            this.spinPTZMaximum.Properties.AutoHeight = ((bool)(resources.GetObject("spinPTZMaximum.Properties.AutoHeight")));
            this.spinPTZMaximum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spinPTZMaximum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPTZMaximum.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinPTZMaximum.Properties.Mask.AutoComplete")));
            this.spinPTZMaximum.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinPTZMaximum.Properties.Mask.BeepOnError")));
            this.spinPTZMaximum.Properties.Mask.EditMask = resources.GetString("spinPTZMaximum.Properties.Mask.EditMask");
            this.spinPTZMaximum.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinPTZMaximum.Properties.Mask.IgnoreMaskBlank")));
            this.spinPTZMaximum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinPTZMaximum.Properties.Mask.MaskType")));
            this.spinPTZMaximum.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinPTZMaximum.Properties.Mask.PlaceHolder")));
            this.spinPTZMaximum.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinPTZMaximum.Properties.Mask.SaveLiteral")));
            this.spinPTZMaximum.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinPTZMaximum.Properties.Mask.ShowPlaceHolders")));
            this.spinPTZMaximum.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinPTZMaximum.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinPTZMaximum.Properties.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spinPTZMaximum.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPTZMaximum.Properties.NullValuePrompt = resources.GetString("spinPTZMaximum.Properties.NullValuePrompt");
            this.spinPTZMaximum.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinPTZMaximum.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // spinPTZMinumum
            // 
            resources.ApplyResources(this.spinPTZMinumum, "spinPTZMinumum");
            this.spinPTZMinumum.BackgroundImage = null;
            this.spinPTZMinumum.Name = "spinPTZMinumum";
            this.spinPTZMinumum.Properties.AccessibleDescription = null;
            this.spinPTZMinumum.Properties.AccessibleName = null;
            this.spinPTZMinumum.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("spinPTZMinumum.Properties.Appearance.GradientMode")));
            this.spinPTZMinumum.Properties.Appearance.Image = null;
            this.spinPTZMinumum.Properties.Appearance.Options.UseFont = true;
            this.spinPTZMinumum.Properties.AutoHeight = ((bool)(resources.GetObject("spinPTZMinumum.Properties.AutoHeight")));
            this.spinPTZMinumum.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.spinPTZMinumum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPTZMinumum.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("spinPTZMinumum.Properties.Mask.AutoComplete")));
            this.spinPTZMinumum.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("spinPTZMinumum.Properties.Mask.BeepOnError")));
            this.spinPTZMinumum.Properties.Mask.EditMask = resources.GetString("spinPTZMinumum.Properties.Mask.EditMask");
            this.spinPTZMinumum.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("spinPTZMinumum.Properties.Mask.IgnoreMaskBlank")));
            this.spinPTZMinumum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinPTZMinumum.Properties.Mask.MaskType")));
            this.spinPTZMinumum.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("spinPTZMinumum.Properties.Mask.PlaceHolder")));
            this.spinPTZMinumum.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("spinPTZMinumum.Properties.Mask.SaveLiteral")));
            this.spinPTZMinumum.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("spinPTZMinumum.Properties.Mask.ShowPlaceHolders")));
            this.spinPTZMinumum.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinPTZMinumum.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinPTZMinumum.Properties.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.spinPTZMinumum.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinPTZMinumum.Properties.NullValuePrompt = resources.GetString("spinPTZMinumum.Properties.NullValuePrompt");
            this.spinPTZMinumum.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("spinPTZMinumum.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // chkEnablePTZBuffering
            // 
            resources.ApplyResources(this.chkEnablePTZBuffering, "chkEnablePTZBuffering");
            this.chkEnablePTZBuffering.BackgroundImage = null;
            this.chkEnablePTZBuffering.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindingSourceUserSetting, "ShowCPUWarning", true));
            this.chkEnablePTZBuffering.Name = "chkEnablePTZBuffering";
            this.chkEnablePTZBuffering.Properties.AccessibleDescription = null;
            this.chkEnablePTZBuffering.Properties.AccessibleName = null;
            this.chkEnablePTZBuffering.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkEnablePTZBuffering.Properties.Appearance.GradientMode")));
            this.chkEnablePTZBuffering.Properties.Appearance.Image = null;
            this.chkEnablePTZBuffering.Properties.Appearance.Options.UseFont = true;
            this.chkEnablePTZBuffering.Properties.AutoHeight = ((bool)(resources.GetObject("chkEnablePTZBuffering.Properties.AutoHeight")));
            this.chkEnablePTZBuffering.Properties.Caption = resources.GetString("chkEnablePTZBuffering.Properties.Caption");
            this.chkEnablePTZBuffering.Properties.DisplayValueChecked = resources.GetString("chkEnablePTZBuffering.Properties.DisplayValueChecked");
            this.chkEnablePTZBuffering.Properties.DisplayValueGrayed = resources.GetString("chkEnablePTZBuffering.Properties.DisplayValueGrayed");
            this.chkEnablePTZBuffering.Properties.DisplayValueUnchecked = resources.GetString("chkEnablePTZBuffering.Properties.DisplayValueUnchecked");
            // 
            // m_groupBoxStreaming
            // 
            this.m_groupBoxStreaming.AccessibleDescription = null;
            this.m_groupBoxStreaming.AccessibleName = null;
            resources.ApplyResources(this.m_groupBoxStreaming, "m_groupBoxStreaming");
            this.m_groupBoxStreaming.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("m_groupBoxStreaming.AppearanceCaption.Font")));
            this.m_groupBoxStreaming.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("m_groupBoxStreaming.AppearanceCaption.GradientMode")));
            this.m_groupBoxStreaming.AppearanceCaption.Image = null;
            this.m_groupBoxStreaming.AppearanceCaption.Options.UseFont = true;
            this.m_groupBoxStreaming.Controls.Add(this.chkAutoSelectHighResolution);
            this.m_groupBoxStreaming.Name = "m_groupBoxStreaming";
            // 
            // chkAutoSelectHighResolution
            // 
            resources.ApplyResources(this.chkAutoSelectHighResolution, "chkAutoSelectHighResolution");
            this.chkAutoSelectHighResolution.BackgroundImage = null;
            this.chkAutoSelectHighResolution.Name = "chkAutoSelectHighResolution";
            this.chkAutoSelectHighResolution.Properties.AccessibleDescription = null;
            this.chkAutoSelectHighResolution.Properties.AccessibleName = null;
            this.chkAutoSelectHighResolution.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkAutoSelectHighResolution.Properties.Appearance.GradientMode")));
            this.chkAutoSelectHighResolution.Properties.Appearance.Image = null;
            this.chkAutoSelectHighResolution.Properties.Appearance.Options.UseFont = true;
            this.chkAutoSelectHighResolution.Properties.AutoHeight = ((bool)(resources.GetObject("chkAutoSelectHighResolution.Properties.AutoHeight")));
            this.chkAutoSelectHighResolution.Properties.Caption = resources.GetString("chkAutoSelectHighResolution.Properties.Caption");
            this.chkAutoSelectHighResolution.Properties.DisplayValueChecked = resources.GetString("chkAutoSelectHighResolution.Properties.DisplayValueChecked");
            this.chkAutoSelectHighResolution.Properties.DisplayValueGrayed = resources.GetString("chkAutoSelectHighResolution.Properties.DisplayValueGrayed");
            this.chkAutoSelectHighResolution.Properties.DisplayValueUnchecked = resources.GetString("chkAutoSelectHighResolution.Properties.DisplayValueUnchecked");
            this.chkAutoSelectHighResolution.CheckedChanged += new System.EventHandler(this.chkAutoSelectHighResolution_CheckedChanged);
            // 
            // PageStreamOption
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.m_groupBoxBuffering);
            this.Controls.Add(this.m_groupBoxStreaming);
            this.Name = "PageStreamOption";
            ((System.ComponentModel.ISupportInitialize)(this.m_groupBoxBuffering)).EndInit();
            this.m_groupBoxBuffering.ResumeLayout(false);
            this.m_groupBoxBuffering.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinFixMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinFixMinimum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnableFixBuffering.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUserSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPTZMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPTZMinumum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnablePTZBuffering.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_groupBoxStreaming)).EndInit();
            this.m_groupBoxStreaming.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoSelectHighResolution.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
