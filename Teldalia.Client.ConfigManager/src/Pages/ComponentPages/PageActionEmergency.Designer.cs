namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageActionEmergency
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageActionEmergency));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinPeriod = new DevExpress.XtraEditors.SpinEdit();
            this.actionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.actionItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.multiLineLabel1 = new Teldalia.Client.Shared.Controls.MultiLineLabel();
            this.popupEditEmrHosts = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupControlEmrHosts = new DevExpress.XtraEditors.PopupContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditEmrHosts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlEmrHosts)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spinPeriod
            // 
            resources.ApplyResources(this.spinPeriod, "spinPeriod");
            this.spinPeriod.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.actionBindingSource, "Period", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.spinPeriod.Name = "spinPeriod";
            this.spinPeriod.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinPeriod.Properties.Appearance.Options.UseFont = true;
            this.spinPeriod.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinPeriod.Properties.AppearanceDisabled.Options.UseFont = true;
            this.spinPeriod.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinPeriod.Properties.AppearanceFocused.Options.UseFont = true;
            this.spinPeriod.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinPeriod.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F);
            serializableAppearanceObject1.Options.UseFont = true;
            this.spinPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinPeriod.Properties.Buttons"))), resources.GetString("spinPeriod.Properties.Buttons1"), ((int)(resources.GetObject("spinPeriod.Properties.Buttons2"))), ((bool)(resources.GetObject("spinPeriod.Properties.Buttons3"))), ((bool)(resources.GetObject("spinPeriod.Properties.Buttons4"))), ((bool)(resources.GetObject("spinPeriod.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("spinPeriod.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1)});
            this.spinPeriod.Properties.IsFloatValue = false;
            this.spinPeriod.Properties.Mask.EditMask = resources.GetString("spinPeriod.Properties.Mask.EditMask");
            // 
            // actionBindingSource
            // 
            this.actionBindingSource.AllowNew = false;
            this.actionBindingSource.DataSource = typeof(Teldalia.Common.Actions.ActionEmergency);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // actionItemBindingSource
            // 
            this.actionItemBindingSource.AllowNew = false;
            this.actionItemBindingSource.DataSource = typeof(Teldalia.Common.Entities.ActionItem);
            // 
            // multiLineLabel1
            // 
            this.multiLineLabel1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.multiLineLabel1.Appearance.Options.UseFont = true;
            this.multiLineLabel1.Appearance.Options.UseTextOptions = true;
            this.multiLineLabel1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.multiLineLabel1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            resources.ApplyResources(this.multiLineLabel1, "multiLineLabel1");
            this.multiLineLabel1.Name = "multiLineLabel1";
            // 
            // popupEditEmrHosts
            // 
            resources.ApplyResources(this.popupEditEmrHosts, "popupEditEmrHosts");
            this.popupEditEmrHosts.Name = "popupEditEmrHosts";
            this.popupEditEmrHosts.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditEmrHosts.Properties.Appearance.Options.UseFont = true;
            this.popupEditEmrHosts.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditEmrHosts.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupEditEmrHosts.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditEmrHosts.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupEditEmrHosts.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditEmrHosts.Properties.AppearanceFocused.Options.UseFont = true;
            this.popupEditEmrHosts.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditEmrHosts.Properties.AppearanceReadOnly.Options.UseFont = true;
            serializableAppearanceObject2.Font = new System.Drawing.Font("Tahoma", 9F);
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject3.Options.UseFont = true;
            this.popupEditEmrHosts.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditEmrHosts.Properties.Buttons"))), resources.GetString("popupEditEmrHosts.Properties.Buttons1"), ((int)(resources.GetObject("popupEditEmrHosts.Properties.Buttons2"))), ((bool)(resources.GetObject("popupEditEmrHosts.Properties.Buttons3"))), ((bool)(resources.GetObject("popupEditEmrHosts.Properties.Buttons4"))), ((bool)(resources.GetObject("popupEditEmrHosts.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupEditEmrHosts.Properties.Buttons6"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popupEditEmrHosts.Properties.Buttons7"))), resources.GetString("popupEditEmrHosts.Properties.Buttons8"), ((int)(resources.GetObject("popupEditEmrHosts.Properties.Buttons9"))), ((bool)(resources.GetObject("popupEditEmrHosts.Properties.Buttons10"))), ((bool)(resources.GetObject("popupEditEmrHosts.Properties.Buttons11"))), ((bool)(resources.GetObject("popupEditEmrHosts.Properties.Buttons12"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupEditEmrHosts.Properties.Buttons13"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M), serializableAppearanceObject3)});
            this.popupEditEmrHosts.Properties.PopupControl = this.popupControlEmrHosts;
            this.popupEditEmrHosts.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboEmrHosts_ButtonClick);
            this.popupEditEmrHosts.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupEditEmrHosts_QueryResultValue);
            this.popupEditEmrHosts.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupEditEmrHosts_QueryPopUp);
            // 
            // popupControlEmrHosts
            // 
            resources.ApplyResources(this.popupControlEmrHosts, "popupControlEmrHosts");
            this.popupControlEmrHosts.Name = "popupControlEmrHosts";
            // 
            // PageActionEmergency
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.popupControlEmrHosts);
            this.Controls.Add(this.popupEditEmrHosts);
            this.Controls.Add(this.multiLineLabel1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.spinPeriod);
            this.Controls.Add(this.labelControl1);
            this.Name = "PageActionEmergency";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.spinPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditEmrHosts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlEmrHosts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinPeriod;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.BindingSource actionBindingSource;
        private System.Windows.Forms.BindingSource actionItemBindingSource;
        private Teldalia.Client.Shared.Controls.MultiLineLabel multiLineLabel1;
        private DevExpress.XtraEditors.PopupContainerEdit popupEditEmrHosts;
        private DevExpress.XtraEditors.PopupContainerControl popupControlEmrHosts;
    }
}
