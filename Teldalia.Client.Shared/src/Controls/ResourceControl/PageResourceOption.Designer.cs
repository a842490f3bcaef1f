namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    partial class PageResourceOption
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ColorEdit m_colorEditCpuNormal;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBoxFont;
        private DevExpress.XtraEditors.LabelControl label20;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.ColorEdit m_colorEditCpuWarning;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.ColorEdit m_colorEditCpuCaution;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox1;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.ColorEdit m_colorEditMemWarning;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.ColorEdit m_colorEditMemNormal;
        private DevExpress.XtraEditors.GroupControl teldaliaGroupBox2;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.ColorEdit m_colorEditNetNormal;

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            this.BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageResourceOption));
            this.teldaliaGroupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.m_colorEditMemNormal = new DevExpress.XtraEditors.ColorEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.m_colorEditMemWarning = new DevExpress.XtraEditors.ColorEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.teldaliaGroupBoxFont = new DevExpress.XtraEditors.GroupControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.m_colorEditCpuWarning = new DevExpress.XtraEditors.ColorEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.m_colorEditCpuCaution = new DevExpress.XtraEditors.ColorEdit();
            this.label20 = new DevExpress.XtraEditors.LabelControl();
            this.m_colorEditCpuNormal = new DevExpress.XtraEditors.ColorEdit();
            this.teldaliaGroupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.m_colorEditNetNormal = new DevExpress.XtraEditors.ColorEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).BeginInit();
            this.teldaliaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditMemNormal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditMemWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBoxFont)).BeginInit();
            this.teldaliaGroupBoxFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditCpuWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditCpuCaution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditCpuNormal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox2)).BeginInit();
            this.teldaliaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditNetNormal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // teldaliaGroupBox1
            // 
            this.teldaliaGroupBox1.Controls.Add(this.m_colorEditMemNormal);
            this.teldaliaGroupBox1.Controls.Add(this.label4);
            this.teldaliaGroupBox1.Controls.Add(this.m_colorEditMemWarning);
            this.teldaliaGroupBox1.Controls.Add(this.label5);
            resources.ApplyResources(this.teldaliaGroupBox1, "teldaliaGroupBox1");
            this.teldaliaGroupBox1.Name = "teldaliaGroupBox1";
            // 
            // m_colorEditMemNormal
            // 
            resources.ApplyResources(this.m_colorEditMemNormal, "m_colorEditMemNormal");
            this.m_colorEditMemNormal.Name = "m_colorEditMemNormal";
            this.m_colorEditMemNormal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_colorEditMemNormal.Properties.Buttons"))))});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_colorEditMemWarning
            // 
            resources.ApplyResources(this.m_colorEditMemWarning, "m_colorEditMemWarning");
            this.m_colorEditMemWarning.Name = "m_colorEditMemWarning";
            this.m_colorEditMemWarning.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_colorEditMemWarning.Properties.Buttons"))))});
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // teldaliaGroupBoxFont
            // 
            this.teldaliaGroupBoxFont.Controls.Add(this.label2);
            this.teldaliaGroupBoxFont.Controls.Add(this.m_colorEditCpuWarning);
            this.teldaliaGroupBoxFont.Controls.Add(this.label1);
            this.teldaliaGroupBoxFont.Controls.Add(this.m_colorEditCpuCaution);
            this.teldaliaGroupBoxFont.Controls.Add(this.label20);
            this.teldaliaGroupBoxFont.Controls.Add(this.m_colorEditCpuNormal);
            resources.ApplyResources(this.teldaliaGroupBoxFont, "teldaliaGroupBoxFont");
            this.teldaliaGroupBoxFont.Name = "teldaliaGroupBoxFont";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_colorEditCpuWarning
            // 
            resources.ApplyResources(this.m_colorEditCpuWarning, "m_colorEditCpuWarning");
            this.m_colorEditCpuWarning.Name = "m_colorEditCpuWarning";
            this.m_colorEditCpuWarning.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_colorEditCpuWarning.Properties.Buttons"))))});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_colorEditCpuCaution
            // 
            resources.ApplyResources(this.m_colorEditCpuCaution, "m_colorEditCpuCaution");
            this.m_colorEditCpuCaution.Name = "m_colorEditCpuCaution";
            this.m_colorEditCpuCaution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_colorEditCpuCaution.Properties.Buttons"))))});
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // m_colorEditCpuNormal
            // 
            resources.ApplyResources(this.m_colorEditCpuNormal, "m_colorEditCpuNormal");
            this.m_colorEditCpuNormal.Name = "m_colorEditCpuNormal";
            this.m_colorEditCpuNormal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_colorEditCpuNormal.Properties.Buttons"))))});
            // 
            // teldaliaGroupBox2
            // 
            this.teldaliaGroupBox2.Controls.Add(this.label6);
            this.teldaliaGroupBox2.Controls.Add(this.m_colorEditNetNormal);
            resources.ApplyResources(this.teldaliaGroupBox2, "teldaliaGroupBox2");
            this.teldaliaGroupBox2.Name = "teldaliaGroupBox2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_colorEditNetNormal
            // 
            resources.ApplyResources(this.m_colorEditNetNormal, "m_colorEditNetNormal");
            this.m_colorEditNetNormal.Name = "m_colorEditNetNormal";
            this.m_colorEditNetNormal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("m_colorEditNetNormal.Properties.Buttons"))))});
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageResourceOption
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.teldaliaGroupBox2);
            this.Controls.Add(this.teldaliaGroupBox1);
            this.Controls.Add(this.teldaliaGroupBoxFont);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageResourceOption";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox1)).EndInit();
            this.teldaliaGroupBox1.ResumeLayout(false);
            this.teldaliaGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditMemNormal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditMemWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBoxFont)).EndInit();
            this.teldaliaGroupBoxFont.ResumeLayout(false);
            this.teldaliaGroupBoxFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditCpuWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditCpuCaution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditCpuNormal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldaliaGroupBox2)).EndInit();
            this.teldaliaGroupBox2.ResumeLayout(false);
            this.teldaliaGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_colorEditNetNormal.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

        
       
}
