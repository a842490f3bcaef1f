namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageCameraList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtCameraListName;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private System.Windows.Forms.BindingSource cameraListBindingSource;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageCameraList));
            this.cameraListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.txtCameraListName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cameraListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraListName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cameraListBindingSource
            // 
            this.cameraListBindingSource.DataSource = typeof(Teldalia.Common.Entities.CameraList);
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
            // txtCameraListName
            // 
            resources.ApplyResources(this.txtCameraListName, "txtCameraListName");
            this.txtCameraListName.BackgroundImage = null;
            this.txtCameraListName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cameraListBindingSource, "Description", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtCameraListName.EditValue = null;
            this.txtCameraListName.Name = "txtCameraListName";
            this.txtCameraListName.Properties.AccessibleDescription = null;
            this.txtCameraListName.Properties.AccessibleName = null;
            this.txtCameraListName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtCameraListName.Properties.Appearance.Options.UseFont = true;
            this.txtCameraListName.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtCameraListName.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtCameraListName.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtCameraListName.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtCameraListName.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtCameraListName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtCameraListName.Properties.AutoHeight = ((bool)(resources.GetObject("txtCameraListName.Properties.AutoHeight")));
            this.txtCameraListName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCameraListName.Properties.Mask.AutoComplete")));
            this.txtCameraListName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCameraListName.Properties.Mask.BeepOnError")));
            this.txtCameraListName.Properties.Mask.EditMask = resources.GetString("txtCameraListName.Properties.Mask.EditMask");
            this.txtCameraListName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCameraListName.Properties.Mask.IgnoreMaskBlank")));
            this.txtCameraListName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCameraListName.Properties.Mask.MaskType")));
            this.txtCameraListName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCameraListName.Properties.Mask.PlaceHolder")));
            this.txtCameraListName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCameraListName.Properties.Mask.SaveLiteral")));
            this.txtCameraListName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCameraListName.Properties.Mask.ShowPlaceHolders")));
            this.txtCameraListName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCameraListName.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // PageCameraList
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.pageButtons1);
            this.Controls.Add(this.txtCameraListName);
            this.Controls.Add(this.labelControl1);
            this.Name = "PageCameraList";
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageCameraList_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.cameraListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCameraListName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
