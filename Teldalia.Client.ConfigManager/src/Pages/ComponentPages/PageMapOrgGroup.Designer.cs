namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageMapOrgGroup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BindingSource orgGroupBindingSource;
        private Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.PopupContainerEdit popupEditOrgGroup;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditMap;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.orgGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.popupEditOrgGroup = new DevExpress.XtraEditors.PopupContainerEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.popupContainerEditMap = new DevExpress.XtraEditors.PopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.popupEditOrgGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditMap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgGroupBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageButtons1.Location = new System.Drawing.Point(0, 86);
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.CancelApply;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.Size = new System.Drawing.Size(599, 37);
            this.pageButtons1.TabIndex = 165;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // popupEditOrgGroup
            // 
            this.popupEditOrgGroup.Location = new System.Drawing.Point(127, 22);
            this.popupEditOrgGroup.Name = "popupEditOrgGroup";
            this.popupEditOrgGroup.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditOrgGroup.Properties.Appearance.Options.UseFont = true;
            this.popupEditOrgGroup.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditOrgGroup.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupEditOrgGroup.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditOrgGroup.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupEditOrgGroup.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupEditOrgGroup.Properties.AppearanceFocused.Options.UseFont = true;
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F);
            serializableAppearanceObject1.Options.UseFont = true;
            serializableAppearanceObject2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject2.Options.UseFont = true;
            this.popupEditOrgGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "&More...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)))), serializableAppearanceObject2)});
            this.popupEditOrgGroup.Size = new System.Drawing.Size(420, 22);
            this.popupEditOrgGroup.TabIndex = 166;
            this.popupEditOrgGroup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupEditOrgGroup_ButtonClick);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(1, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 15);
            this.labelControl1.TabIndex = 167;
            this.labelControl1.Text = "Organization : ";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.Location = new System.Drawing.Point(1, 53);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(120, 15);
            this.labelControl4.TabIndex = 169;
            this.labelControl4.Text = "Map : ";
            // 
            // popupContainerEditMap
            // 
            this.popupContainerEditMap.Location = new System.Drawing.Point(127, 50);
            this.popupContainerEditMap.Name = "popupContainerEditMap";
            this.popupContainerEditMap.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditMap.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEditMap.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditMap.Properties.AppearanceDisabled.Options.UseFont = true;
            this.popupContainerEditMap.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditMap.Properties.AppearanceDropDown.Options.UseFont = true;
            this.popupContainerEditMap.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.popupContainerEditMap.Properties.AppearanceFocused.Options.UseFont = true;
            serializableAppearanceObject3.Font = new System.Drawing.Font("Tahoma", 9F);
            serializableAppearanceObject3.Options.UseFont = true;
            serializableAppearanceObject4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject4.Options.UseFont = true;
            this.popupContainerEditMap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "&More...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)))), serializableAppearanceObject4)});
            this.popupContainerEditMap.Size = new System.Drawing.Size(420, 22);
            this.popupContainerEditMap.TabIndex = 170;
            this.popupContainerEditMap.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.popupContainerEditMap_ButtonClick);
            // 
            // orgGroupBindingSource
            // 
            this.orgGroupBindingSource.DataSource = typeof(Teldalia.Common.Entities.CustomGroup);
            // 
            // PageMapOrgGroup
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupContainerEditMap);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.popupEditOrgGroup);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageMapOrgGroup";
            this.Size = new System.Drawing.Size(599, 123);
            ((System.ComponentModel.ISupportInitialize)(this.popupEditOrgGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditMap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgGroupBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
