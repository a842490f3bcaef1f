namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageAddOtherTriggerEvent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAddOtherTriggerEvent));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lookUpEventTypes = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEventTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lookUpEventTypes, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.popupContainerEdit1, 1, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // lookUpEventTypes
            // 
            resources.ApplyResources(this.lookUpEventTypes, "lookUpEventTypes");
            this.lookUpEventTypes.BackgroundImage = null;
            this.lookUpEventTypes.EditValue = null;
            this.lookUpEventTypes.Name = "lookUpEventTypes";
            this.lookUpEventTypes.Properties.AccessibleDescription = null;
            this.lookUpEventTypes.Properties.AccessibleName = null;
            this.lookUpEventTypes.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEventTypes.Properties.Appearance.Options.UseFont = true;
            this.lookUpEventTypes.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEventTypes.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpEventTypes.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEventTypes.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpEventTypes.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEventTypes.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpEventTypes.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEventTypes.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpEventTypes.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpEventTypes.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpEventTypes.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpEventTypes.Properties.AutoHeight")));
            this.lookUpEventTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEventTypes.Properties.Buttons"))))});
            this.lookUpEventTypes.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("EventTypeName", "Name2", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpEventTypes.Properties.DisplayMember = "EventTypeName";
            this.lookUpEventTypes.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("lookUpEventTypes.Properties.Mask.AutoComplete")));
            this.lookUpEventTypes.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("lookUpEventTypes.Properties.Mask.BeepOnError")));
            this.lookUpEventTypes.Properties.Mask.EditMask = resources.GetString("lookUpEventTypes.Properties.Mask.EditMask");
            this.lookUpEventTypes.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("lookUpEventTypes.Properties.Mask.IgnoreMaskBlank")));
            this.lookUpEventTypes.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("lookUpEventTypes.Properties.Mask.MaskType")));
            this.lookUpEventTypes.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("lookUpEventTypes.Properties.Mask.PlaceHolder")));
            this.lookUpEventTypes.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("lookUpEventTypes.Properties.Mask.SaveLiteral")));
            this.lookUpEventTypes.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("lookUpEventTypes.Properties.Mask.ShowPlaceHolders")));
            this.lookUpEventTypes.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("lookUpEventTypes.Properties.Mask.UseMaskAsDisplayFormat")));
            this.lookUpEventTypes.Properties.NullText = resources.GetString("lookUpEventTypes.Properties.NullText");
            this.lookUpEventTypes.Properties.ShowHeader = false;
            // 
            // labelControl3
            // 
            this.labelControl3.AccessibleDescription = null;
            this.labelControl3.AccessibleName = null;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Name = "labelControl3";
            // 
            // popupContainerEdit1
            // 
            resources.ApplyResources(this.popupContainerEdit1, "popupContainerEdit1");
            this.popupContainerEdit1.BackgroundImage = null;
            this.popupContainerEdit1.EditValue = null;
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.AccessibleDescription = null;
            this.popupContainerEdit1.Properties.AccessibleName = null;
            this.popupContainerEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEdit1.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEdit1.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEdit1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEdit1.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEdit1.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.popupContainerEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("popupContainerEdit1.Properties.AutoHeight")));
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupContainerEdit1.Properties.Buttons"))))});
            this.popupContainerEdit1.Properties.CloseOnLostFocus = false;
            this.popupContainerEdit1.Properties.CloseOnOuterMouseClick = false;
            this.popupContainerEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupContainerEdit1.Properties.Mask.AutoComplete")));
            this.popupContainerEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupContainerEdit1.Properties.Mask.BeepOnError")));
            this.popupContainerEdit1.Properties.Mask.EditMask = resources.GetString("popupContainerEdit1.Properties.Mask.EditMask");
            this.popupContainerEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupContainerEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.popupContainerEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupContainerEdit1.Properties.Mask.MaskType")));
            this.popupContainerEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupContainerEdit1.Properties.Mask.PlaceHolder")));
            this.popupContainerEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupContainerEdit1.Properties.Mask.SaveLiteral")));
            this.popupContainerEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupContainerEdit1.Properties.Mask.ShowPlaceHolders")));
            this.popupContainerEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupContainerEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEdit1_QueryResultValue);
            this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.AccessibleDescription = null;
            this.popupContainerControl1.AccessibleName = null;
            resources.ApplyResources(this.popupContainerControl1, "popupContainerControl1");
            this.popupContainerControl1.Name = "popupContainerControl1";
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
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OKCancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageAddOtherTriggerEvent
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.popupContainerControl1);
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageAddOtherTriggerEvent";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEventTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LookUpEdit lookUpEventTypes;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
    }
}
