namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageActionSound
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageActionSound));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lookUpSoundFiles = new DevExpress.XtraEditors.LookUpEdit();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpSoundFiles.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lookUpSoundFiles
            // 
            resources.ApplyResources(this.lookUpSoundFiles, "lookUpSoundFiles");
            this.lookUpSoundFiles.BackgroundImage = null;
            this.lookUpSoundFiles.EditValue = null;
            this.lookUpSoundFiles.Name = "lookUpSoundFiles";
            this.lookUpSoundFiles.Properties.AccessibleDescription = null;
            this.lookUpSoundFiles.Properties.AccessibleName = null;
            this.lookUpSoundFiles.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpSoundFiles.Properties.Appearance.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpSoundFiles.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpSoundFiles.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpSoundFiles.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpSoundFiles.Properties.AppearanceFocused.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lookUpSoundFiles.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.AutoHeight = ((bool)(resources.GetObject("lookUpSoundFiles.Properties.AutoHeight")));
            serializableAppearanceObject1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject1.Options.UseFont = true;
            this.lookUpSoundFiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpSoundFiles.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpSoundFiles.Properties.Buttons1"))), resources.GetString("lookUpSoundFiles.Properties.Buttons2"), ((int)(resources.GetObject("lookUpSoundFiles.Properties.Buttons3"))), ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Buttons4"))), ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Buttons5"))), ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lookUpSoundFiles.Properties.Buttons7"))), null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1)});
            this.lookUpSoundFiles.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FileName", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None)});
            this.lookUpSoundFiles.Properties.DisplayMember = "FileName";
            this.lookUpSoundFiles.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("lookUpSoundFiles.Properties.Mask.AutoComplete")));
            this.lookUpSoundFiles.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Mask.BeepOnError")));
            this.lookUpSoundFiles.Properties.Mask.EditMask = resources.GetString("lookUpSoundFiles.Properties.Mask.EditMask");
            this.lookUpSoundFiles.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Mask.IgnoreMaskBlank")));
            this.lookUpSoundFiles.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("lookUpSoundFiles.Properties.Mask.MaskType")));
            this.lookUpSoundFiles.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("lookUpSoundFiles.Properties.Mask.PlaceHolder")));
            this.lookUpSoundFiles.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Mask.SaveLiteral")));
            this.lookUpSoundFiles.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Mask.ShowPlaceHolders")));
            this.lookUpSoundFiles.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("lookUpSoundFiles.Properties.Mask.UseMaskAsDisplayFormat")));
            this.lookUpSoundFiles.Properties.NullText = resources.GetString("lookUpSoundFiles.Properties.NullText");
            this.lookUpSoundFiles.Properties.ShowHeader = false;
            this.lookUpSoundFiles.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpSoundFiles_ButtonClick);
            this.lookUpSoundFiles.EditValueChanged += new System.EventHandler(this.lookUpSoundFiles_EditValueChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "wav";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // PageActionSound
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lookUpSoundFiles);
            this.Name = "PageActionSound";
            ((System.ComponentModel.ISupportInitialize)(this.lookUpSoundFiles.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit lookUpSoundFiles;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
