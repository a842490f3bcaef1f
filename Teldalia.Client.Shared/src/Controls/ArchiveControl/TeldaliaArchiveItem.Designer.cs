namespace Teldalia.Client.Shared.Controls.ArchiveControl
{
    partial class TeldaliaArchiveItem
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeldaliaArchiveItem));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.lblSizeValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picCaption)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.AccessibleDescription = null;
            this.picCaption.AccessibleName = null;
            resources.ApplyResources(this.picCaption, "picCaption");
            this.picCaption.BackColor = System.Drawing.Color.Green;
            this.picCaption.BackgroundImage = null;
            this.picCaption.Font = null;
            this.picCaption.ImageLocation = null;
            this.picCaption.Name = "picCaption";
            this.picCaption.TabStop = false;
            // 
            // lblSizeValue
            // 
            this.lblSizeValue.AccessibleDescription = null;
            this.lblSizeValue.AccessibleName = null;
            resources.ApplyResources(this.lblSizeValue, "lblSizeValue");
            this.lblSizeValue.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblSizeValue.Appearance.Options.UseFont = true;
            this.lblSizeValue.Appearance.Options.UseTextOptions = true;
            this.lblSizeValue.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.lblSizeValue.Name = "lblSizeValue";
            // 
            // lblDescription
            // 
            this.lblDescription.AccessibleDescription = null;
            this.lblDescription.AccessibleName = null;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.Appearance.Options.UseTextOptions = true;
            this.lblDescription.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.lblDescription.Name = "lblDescription";
            // 
            // TeldaliaArchiveItem
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblSizeValue);
            this.Controls.Add(this.picCaption);
            this.Name = "TeldaliaArchiveItem";
            ((System.ComponentModel.ISupportInitialize)(this.picCaption)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picCaption;
        private DevExpress.XtraEditors.LabelControl lblSizeValue;
        private DevExpress.XtraEditors.LabelControl lblDescription;
    }
}
