namespace Teldalia.Client.Shared.Controls.ReportBaseForms.TeldaliaSystemReport
{
    partial class SystemReportMainForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SystemReportMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(750, 581);
            this.Name = "SystemReportMainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "System Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
