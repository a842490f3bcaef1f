using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using Teldalia.Client.Shared.Interfaces;
using System.Windows.Forms;


namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageAreaTitle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageAreaTitle));
            this.txtAreaTitle = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaTitle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtAreaTitle
            // 
            resources.ApplyResources(this.txtAreaTitle, "txtAreaTitle");
            this.txtAreaTitle.Name = "txtAreaTitle";
            this.txtAreaTitle.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtAreaTitle.Properties.Appearance.Options.UseFont = true;
            this.txtAreaTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtAreaTitle.Properties.Buttons"))))});
            this.txtAreaTitle.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtAreaTitle_ButtonClick);
            this.txtAreaTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAreaTitle_KeyDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // PageAreaTitle
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.txtAreaTitle);
            this.Controls.Add(this.labelControl1);
            this.Name = "PageAreaTitle";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.txtAreaTitle.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit txtAreaTitle;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
