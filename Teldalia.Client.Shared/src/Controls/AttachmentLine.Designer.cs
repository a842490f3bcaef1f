namespace Teldalia.Client.Shared.Controls
{
    partial class AttachmentLine
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentLine));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lnkRemove = new System.Windows.Forms.LinkLabel();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.txtAttachment = new DevExpress.XtraEditors.TextEdit();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttachment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.AccessibleDescription = null;
            this.panelControl1.AccessibleName = null;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lnkRemove);
            this.panelControl1.Controls.Add(this.btnBrowse);
            this.panelControl1.Controls.Add(this.txtAttachment);
            this.panelControl1.Name = "panelControl1";
            // 
            // lnkRemove
            // 
            this.lnkRemove.AccessibleDescription = null;
            this.lnkRemove.AccessibleName = null;
            resources.ApplyResources(this.lnkRemove, "lnkRemove");
            this.lnkRemove.Font = null;
            this.lnkRemove.Name = "lnkRemove";
            this.lnkRemove.TabStop = true;
            this.lnkRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRemove_LinkClicked);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleDescription = null;
            this.btnBrowse.AccessibleName = null;
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.BackgroundImage = null;
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtAttachment
            // 
            resources.ApplyResources(this.txtAttachment, "txtAttachment");
            this.txtAttachment.BackgroundImage = null;
            this.txtAttachment.EditValue = null;
            this.txtAttachment.Name = "txtAttachment";
            this.txtAttachment.Properties.AccessibleDescription = null;
            this.txtAttachment.Properties.AccessibleName = null;
            this.txtAttachment.Properties.AutoHeight = ((bool)(resources.GetObject("txtAttachment.Properties.AutoHeight")));
            this.txtAttachment.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtAttachment.Properties.Mask.AutoComplete")));
            this.txtAttachment.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtAttachment.Properties.Mask.BeepOnError")));
            this.txtAttachment.Properties.Mask.EditMask = resources.GetString("txtAttachment.Properties.Mask.EditMask");
            this.txtAttachment.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtAttachment.Properties.Mask.IgnoreMaskBlank")));
            this.txtAttachment.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtAttachment.Properties.Mask.MaskType")));
            this.txtAttachment.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtAttachment.Properties.Mask.PlaceHolder")));
            this.txtAttachment.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtAttachment.Properties.Mask.SaveLiteral")));
            this.txtAttachment.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtAttachment.Properties.Mask.ShowPlaceHolders")));
            this.txtAttachment.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtAttachment.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // AttachmentLine
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.panelControl1);
            this.Font = null;
            this.Name = "AttachmentLine";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAttachment.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.LinkLabel lnkRemove;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private DevExpress.XtraEditors.TextEdit txtAttachment;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
