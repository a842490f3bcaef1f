namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageMacroAction
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageMacroAction));
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            this.popupContainerControlActionType = new DevExpress.XtraEditors.PopupContainerControl();
            this.popupContainerEditActionType = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerEditActionActor = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControlActor = new DevExpress.XtraEditors.PopupContainerControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblActionActor = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtActionDescription = new DevExpress.XtraEditors.TextEdit();
            this.actionItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.grpActionDetailSetup = new Teldalia.Client.Shared.Controls.TeldaliaGroupBox();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlActionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditActionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditActionActor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlActor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActionDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionItemBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // popupContainerControlActionType
            // 
            this.popupContainerControlActionType.AccessibleDescription = null;
            this.popupContainerControlActionType.AccessibleName = null;
            resources.ApplyResources(this.popupContainerControlActionType, "popupContainerControlActionType");
            this.popupContainerControlActionType.Name = "popupContainerControlActionType";
            // 
            // popupContainerEditActionType
            // 
            resources.ApplyResources(this.popupContainerEditActionType, "popupContainerEditActionType");
            this.popupContainerEditActionType.BackgroundImage = null;
            this.popupContainerEditActionType.EditValue = null;
            this.popupContainerEditActionType.Name = "popupContainerEditActionType";
            this.popupContainerEditActionType.Properties.AccessibleDescription = null;
            this.popupContainerEditActionType.Properties.AccessibleName = null;
            this.popupContainerEditActionType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionType.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEditActionType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupContainerEditActionType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupContainerEditActionType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionType.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupContainerEditActionType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.popupContainerEditActionType.Properties.AutoHeight = ((bool)(resources.GetObject("popupContainerEditActionType.Properties.AutoHeight")));
            this.popupContainerEditActionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEditActionType.Properties.Buttons"))))});
            this.popupContainerEditActionType.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupContainerEditActionType.Properties.Mask.AutoComplete")));
            this.popupContainerEditActionType.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupContainerEditActionType.Properties.Mask.BeepOnError")));
            this.popupContainerEditActionType.Properties.Mask.EditMask = resources.GetString("popupContainerEditActionType.Properties.Mask.EditMask");
            this.popupContainerEditActionType.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupContainerEditActionType.Properties.Mask.IgnoreMaskBlank")));
            this.popupContainerEditActionType.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupContainerEditActionType.Properties.Mask.MaskType")));
            this.popupContainerEditActionType.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupContainerEditActionType.Properties.Mask.PlaceHolder")));
            this.popupContainerEditActionType.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupContainerEditActionType.Properties.Mask.SaveLiteral")));
            this.popupContainerEditActionType.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupContainerEditActionType.Properties.Mask.ShowPlaceHolders")));
            this.popupContainerEditActionType.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupContainerEditActionType.Properties.Mask.UseMaskAsDisplayFormat")));
            this.popupContainerEditActionType.Properties.PopupControl = this.popupContainerControlActionType;
            this.popupContainerEditActionType.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEditActionType_QueryResultValue);
            this.popupContainerEditActionType.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEditActionType_QueryPopUp);
            // 
            // popupContainerEditActionActor
            // 
            resources.ApplyResources(this.popupContainerEditActionActor, "popupContainerEditActionActor");
            this.popupContainerEditActionActor.BackgroundImage = null;
            this.popupContainerEditActionActor.EditValue = null;
            this.popupContainerEditActionActor.Name = "popupContainerEditActionActor";
            this.popupContainerEditActionActor.Properties.AccessibleDescription = null;
            this.popupContainerEditActionActor.Properties.AccessibleName = null;
            this.popupContainerEditActionActor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionActor.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEditActionActor.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionActor.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupContainerEditActionActor.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionActor.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupContainerEditActionActor.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionActor.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupContainerEditActionActor.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditActionActor.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.popupContainerEditActionActor.Properties.AutoHeight = ((bool)(resources.GetObject("popupContainerEditActionActor.Properties.AutoHeight")));
            this.popupContainerEditActionActor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEditActionActor.Properties.Buttons"))))});
            this.popupContainerEditActionActor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupContainerEditActionActor.Properties.Mask.AutoComplete")));
            this.popupContainerEditActionActor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupContainerEditActionActor.Properties.Mask.BeepOnError")));
            this.popupContainerEditActionActor.Properties.Mask.EditMask = resources.GetString("popupContainerEditActionActor.Properties.Mask.EditMask");
            this.popupContainerEditActionActor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupContainerEditActionActor.Properties.Mask.IgnoreMaskBlank")));
            this.popupContainerEditActionActor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupContainerEditActionActor.Properties.Mask.MaskType")));
            this.popupContainerEditActionActor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupContainerEditActionActor.Properties.Mask.PlaceHolder")));
            this.popupContainerEditActionActor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupContainerEditActionActor.Properties.Mask.SaveLiteral")));
            this.popupContainerEditActionActor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupContainerEditActionActor.Properties.Mask.ShowPlaceHolders")));
            this.popupContainerEditActionActor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupContainerEditActionActor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.popupContainerEditActionActor.Properties.PopupControl = this.popupContainerControlActor;
            this.popupContainerEditActionActor.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEditActionActor_QueryResultValue);
            this.popupContainerEditActionActor.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEditActionActor_QueryPopUp);
            // 
            // popupContainerControlActor
            // 
            this.popupContainerControlActor.AccessibleDescription = null;
            this.popupContainerControlActor.AccessibleName = null;
            resources.ApplyResources(this.popupContainerControlActor, "popupContainerControlActor");
            this.popupContainerControlActor.Name = "popupContainerControlActor";
            // 
            // labelControl8
            // 
            this.labelControl8.AccessibleDescription = null;
            this.labelControl8.AccessibleName = null;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // lblActionActor
            // 
            this.lblActionActor.AccessibleDescription = null;
            this.lblActionActor.AccessibleName = null;
            resources.ApplyResources(this.lblActionActor, "lblActionActor");
            this.lblActionActor.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblActionActor.Appearance.Options.UseFont = true;
            this.lblActionActor.Name = "lblActionActor";
            // 
            // labelControl5
            // 
            this.labelControl5.AccessibleDescription = null;
            this.labelControl5.AccessibleName = null;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Name = "labelControl5";
            // 
            // txtActionDescription
            // 
            resources.ApplyResources(this.txtActionDescription, "txtActionDescription");
            this.txtActionDescription.BackgroundImage = null;
            this.txtActionDescription.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.actionItemBindingSource, "ActionDescription", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtActionDescription.EditValue = null;
            this.txtActionDescription.Name = "txtActionDescription";
            this.txtActionDescription.Properties.AccessibleDescription = null;
            this.txtActionDescription.Properties.AccessibleName = null;
            this.txtActionDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtActionDescription.Properties.Appearance.Options.UseFont = true;
            this.txtActionDescription.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtActionDescription.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtActionDescription.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtActionDescription.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtActionDescription.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtActionDescription.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtActionDescription.Properties.AutoHeight = ((bool)(resources.GetObject("txtActionDescription.Properties.AutoHeight")));
            this.txtActionDescription.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtActionDescription.Properties.Mask.AutoComplete")));
            this.txtActionDescription.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtActionDescription.Properties.Mask.BeepOnError")));
            this.txtActionDescription.Properties.Mask.EditMask = resources.GetString("txtActionDescription.Properties.Mask.EditMask");
            this.txtActionDescription.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtActionDescription.Properties.Mask.IgnoreMaskBlank")));
            this.txtActionDescription.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtActionDescription.Properties.Mask.MaskType")));
            this.txtActionDescription.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtActionDescription.Properties.Mask.PlaceHolder")));
            this.txtActionDescription.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtActionDescription.Properties.Mask.SaveLiteral")));
            this.txtActionDescription.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtActionDescription.Properties.Mask.ShowPlaceHolders")));
            this.txtActionDescription.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtActionDescription.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // actionItemBindingSource
            // 
            this.actionItemBindingSource.DataSource = typeof(Teldalia.Common.Entities.ActionItem);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.grpActionDetailSetup, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.popupContainerEditActionActor, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.popupContainerEditActionType, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblActionActor, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtActionDescription, 2, 3);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grpActionDetailSetup
            // 
            this.grpActionDetailSetup.AccessibleDescription = null;
            this.grpActionDetailSetup.AccessibleName = null;
            resources.ApplyResources(this.grpActionDetailSetup, "grpActionDetailSetup");
            this.grpActionDetailSetup.BackgroundColor = System.Drawing.Color.Transparent;
            this.grpActionDetailSetup.BackgroundGradientColor = System.Drawing.Color.White;
            this.grpActionDetailSetup.BackgroundGradientMode = Teldalia.Client.Shared.Controls.TeldaliaGroupBox.GroupBoxGradientMode.BackwardDiagonal;
            this.grpActionDetailSetup.BackgroundImage = null;
            this.grpActionDetailSetup.BorderColor = System.Drawing.Color.LightGray;
            this.grpActionDetailSetup.BorderThickness = 1F;
            this.tableLayoutPanel1.SetColumnSpan(this.grpActionDetailSetup, 2);
            this.grpActionDetailSetup.CustomGroupBoxColor = System.Drawing.Color.White;
            this.grpActionDetailSetup.DisabledForeColor = System.Drawing.Color.Gray;
            this.grpActionDetailSetup.FixTopPositionOfBody = true;
            this.grpActionDetailSetup.Font = null;
            this.grpActionDetailSetup.GroupImage = null;
            this.grpActionDetailSetup.Name = "grpActionDetailSetup";
            this.grpActionDetailSetup.PaintGroupBox = false;
            this.grpActionDetailSetup.RoundCorners = 5;
            this.grpActionDetailSetup.ShadowColor = System.Drawing.Color.DarkGray;
            this.grpActionDetailSetup.ShadowControl = false;
            this.grpActionDetailSetup.ShadowThickness = 3;
            this.grpActionDetailSetup.ShowTitleGroupBox = true;
            this.grpActionDetailSetup.ShowTitleGroupBoxBackground = false;
            stringFormat1.Alignment = System.Drawing.StringAlignment.Near;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Near;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.grpActionDetailSetup.TitleStringFormat = stringFormat1;
            this.grpActionDetailSetup.TitleStringMargin = new System.Windows.Forms.Padding(5);
            // 
            // pageButtons1
            // 
            this.pageButtons1.AccessibleDescription = null;
            this.pageButtons1.AccessibleName = null;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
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
            // PageMacroAction
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.popupContainerControlActor);
            this.Controls.Add(this.popupContainerControlActionType);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageMacroAction";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageMacroAction_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlActionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditActionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditActionActor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlActor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtActionDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionItemBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private PageTreeView pageTreeViewForActor = new PageTreeView();
        private PageTreeView pageTreeViewForType = new PageTreeView();
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditActionType;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlActionType;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditActionActor;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlActor;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblActionActor;
        private System.Windows.Forms.BindingSource actionItemBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtActionDescription;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaGroupBox grpActionDetailSetup;

    }
}
