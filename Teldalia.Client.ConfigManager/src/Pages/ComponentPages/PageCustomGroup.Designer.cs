namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageCustomGroup
    {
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageCustomGroup));
            this.radioGroupGroupType = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.customGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.teldaliaTableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.popupEditGroup = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupControlGroup = new DevExpress.XtraEditors.PopupContainerControl();
            this.pageTreeView = new PageTreeView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupGroupType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customGroupBindingSource)).BeginInit();
            this.teldaliaTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlGroup)).BeginInit();
            this.popupControlGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioGroupGroupType
            // 
            resources.ApplyResources(this.radioGroupGroupType, "radioGroupGroupType");
            this.radioGroupGroupType.BackgroundImage = null;
            this.radioGroupGroupType.EditValue = null;
            this.radioGroupGroupType.Name = "radioGroupGroupType";
            this.radioGroupGroupType.Properties.AccessibleDescription = null;
            this.radioGroupGroupType.Properties.AccessibleName = null;
            this.radioGroupGroupType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupGroupType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupGroupType.Properties.Items")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, resources.GetString("radioGroupGroupType.Properties.Items1"))});
            this.radioGroupGroupType.SelectedIndexChanged += new System.EventHandler(this.radioGroupGroupType_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.DisabledImage = null;
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl2.Appearance.GradientMode")));
            this.labelControl2.Appearance.HoverImage = null;
            this.labelControl2.Appearance.Image = null;
            this.labelControl2.Appearance.PressedImage = null;
            this.labelControl2.Name = "labelControl2";
            // 
            // txtGroupName
            // 
            resources.ApplyResources(this.txtGroupName, "txtGroupName");
            this.txtGroupName.BackgroundImage = null;
            this.txtGroupName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.customGroupBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtGroupName.EditValue = null;
            this.txtGroupName.Name = "txtGroupName";
            this.txtGroupName.Properties.AccessibleDescription = null;
            this.txtGroupName.Properties.AccessibleName = null;
            this.txtGroupName.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtGroupName.Properties.Appearance.GradientMode")));
            this.txtGroupName.Properties.Appearance.Image = null;
            this.txtGroupName.Properties.Appearance.Options.UseFont = true;
            this.txtGroupName.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtGroupName.Properties.AppearanceDisabled.GradientMode")));
            this.txtGroupName.Properties.AppearanceDisabled.Image = null;
            this.txtGroupName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtGroupName.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtGroupName.Properties.AppearanceFocused.GradientMode")));
            this.txtGroupName.Properties.AppearanceFocused.Image = null;
            this.txtGroupName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtGroupName.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("txtGroupName.Properties.AppearanceReadOnly.GradientMode")));
            this.txtGroupName.Properties.AppearanceReadOnly.Image = null;
            this.txtGroupName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtGroupName.Properties.AutoHeight = ((bool)(resources.GetObject("txtGroupName.Properties.AutoHeight")));
            this.txtGroupName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtGroupName.Properties.Mask.AutoComplete")));
            this.txtGroupName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtGroupName.Properties.Mask.BeepOnError")));
            this.txtGroupName.Properties.Mask.EditMask = resources.GetString("txtGroupName.Properties.Mask.EditMask");
            this.txtGroupName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtGroupName.Properties.Mask.IgnoreMaskBlank")));
            this.txtGroupName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtGroupName.Properties.Mask.MaskType")));
            this.txtGroupName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtGroupName.Properties.Mask.PlaceHolder")));
            this.txtGroupName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtGroupName.Properties.Mask.SaveLiteral")));
            this.txtGroupName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtGroupName.Properties.Mask.ShowPlaceHolders")));
            this.txtGroupName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtGroupName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtGroupName.Properties.MaxLength = 50;
            this.txtGroupName.Properties.NullValuePrompt = resources.GetString("txtGroupName.Properties.NullValuePrompt");
            this.txtGroupName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtGroupName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // customGroupBindingSource
            // 
            this.customGroupBindingSource.DataSource = typeof(Teldalia.Common.Entities.CustomGroup);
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
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // teldaliaTableLayoutPanel1
            // 
            this.teldaliaTableLayoutPanel1.AccessibleDescription = null;
            this.teldaliaTableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.teldaliaTableLayoutPanel1, "teldaliaTableLayoutPanel1");
            this.teldaliaTableLayoutPanel1.BackgroundImage = null;
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.popupEditGroup, 1, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.radioGroupGroupType, 1, 2);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
            this.teldaliaTableLayoutPanel1.Controls.Add(this.txtGroupName, 1, 1);
            this.teldaliaTableLayoutPanel1.Font = null;
            this.teldaliaTableLayoutPanel1.Name = "teldaliaTableLayoutPanel1";
            // 
            // popupEditGroup
            // 
            resources.ApplyResources(this.popupEditGroup, "popupEditGroup");
            this.popupEditGroup.BackgroundImage = null;
            this.popupEditGroup.EditValue = null;
            this.popupEditGroup.Name = "popupEditGroup";
            this.popupEditGroup.Properties.AccessibleDescription = null;
            this.popupEditGroup.Properties.AccessibleName = null;
            this.popupEditGroup.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditGroup.Properties.Appearance.GradientMode")));
            this.popupEditGroup.Properties.Appearance.Image = null;
            this.popupEditGroup.Properties.Appearance.Options.UseFont = true;
            this.popupEditGroup.Properties.AppearanceDisabled.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditGroup.Properties.AppearanceDisabled.GradientMode")));
            this.popupEditGroup.Properties.AppearanceDisabled.Image = null;
            this.popupEditGroup.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupEditGroup.Properties.AppearanceDropDown.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditGroup.Properties.AppearanceDropDown.GradientMode")));
            this.popupEditGroup.Properties.AppearanceDropDown.Image = null;
            this.popupEditGroup.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupEditGroup.Properties.AppearanceFocused.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditGroup.Properties.AppearanceFocused.GradientMode")));
            this.popupEditGroup.Properties.AppearanceFocused.Image = null;
            this.popupEditGroup.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupEditGroup.Properties.AppearanceReadOnly.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupEditGroup.Properties.AppearanceReadOnly.GradientMode")));
            this.popupEditGroup.Properties.AppearanceReadOnly.Image = null;
            this.popupEditGroup.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.popupEditGroup.Properties.AutoHeight = ((bool)(resources.GetObject("popupEditGroup.Properties.AutoHeight")));
            this.popupEditGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditGroup.Properties.Buttons"))))});
            this.popupEditGroup.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupEditGroup.Properties.Mask.AutoComplete")));
            this.popupEditGroup.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupEditGroup.Properties.Mask.BeepOnError")));
            this.popupEditGroup.Properties.Mask.EditMask = resources.GetString("popupEditGroup.Properties.Mask.EditMask");
            this.popupEditGroup.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupEditGroup.Properties.Mask.IgnoreMaskBlank")));
            this.popupEditGroup.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupEditGroup.Properties.Mask.MaskType")));
            this.popupEditGroup.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupEditGroup.Properties.Mask.PlaceHolder")));
            this.popupEditGroup.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupEditGroup.Properties.Mask.SaveLiteral")));
            this.popupEditGroup.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupEditGroup.Properties.Mask.ShowPlaceHolders")));
            this.popupEditGroup.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupEditGroup.Properties.Mask.UseMaskAsDisplayFormat")));
            this.popupEditGroup.Properties.MaxLength = 50;
            this.popupEditGroup.Properties.NullValuePrompt = resources.GetString("popupEditGroup.Properties.NullValuePrompt");
            this.popupEditGroup.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("popupEditGroup.Properties.NullValuePromptShowForEmptyValue")));
            this.popupEditGroup.Properties.PopupControl = this.popupControlGroup;
            this.popupEditGroup.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupEditGroup_QueryResultValue);
            this.popupEditGroup.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupEditGroup_QueryPopUp);
            // 
            // popupControlGroup
            // 
            this.popupControlGroup.AccessibleDescription = null;
            this.popupControlGroup.AccessibleName = null;
            resources.ApplyResources(this.popupControlGroup, "popupControlGroup");
            this.popupControlGroup.Controls.Add(this.pageTreeView);
            this.popupControlGroup.Name = "popupControlGroup";
            // 
            // pageTreeView
            // 
            this.pageTreeView.AccessibleDescription = null;
            this.pageTreeView.AccessibleName = null;
            resources.ApplyResources(this.pageTreeView, "pageTreeView");
            this.pageTreeView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pageTreeView.Appearance.Font")));
            this.pageTreeView.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pageTreeView.Appearance.GradientMode")));
            this.pageTreeView.Appearance.Image = null;
            this.pageTreeView.Appearance.Options.UseFont = true;
            this.pageTreeView.BackgroundImage = null;
            this.pageTreeView.Name = "pageTreeView";
            this.pageTreeView.UseDefaultSettings = false;
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.DisabledImage = null;
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl1.Appearance.GradientMode")));
            this.labelControl1.Appearance.HoverImage = null;
            this.labelControl1.Appearance.Image = null;
            this.labelControl1.Appearance.PressedImage = null;
            this.labelControl1.Name = "labelControl1";
            // 
            // PageCustomGroup
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("PageCustomGroup.Appearance.GradientMode")));
            this.Appearance.Image = null;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.popupControlGroup);
            this.Controls.Add(this.teldaliaTableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageCustomGroup";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageNewCustomGroup_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupGroupType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customGroupBindingSource)).EndInit();
            this.teldaliaTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupEditGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlGroup)).EndInit();
            this.popupControlGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource customGroupBindingSource;
        private DevExpress.XtraEditors.TextEdit txtGroupName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.RadioGroup radioGroupGroupType;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private DevExpress.XtraEditors.PopupContainerEdit popupEditGroup;
        private DevExpress.XtraEditors.PopupContainerControl popupControlGroup;
        private PageTreeView pageTreeView;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
