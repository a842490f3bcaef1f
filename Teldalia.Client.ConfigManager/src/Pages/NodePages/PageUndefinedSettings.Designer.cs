namespace Teldalia.Client.ConfigManager.Pages.NodePages
{
    partial class PageUndefinedSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComponentPages.PageConfigTop pageConfigTop1;
        private Shared.Controls.TipLabelControl tipLabelControl1;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage tabParentDevice;
        private DevExpress.XtraTab.XtraTabPage tabChildDevice;
        private ComponentPages.PageDeviceConnection pageDeviceConnection;
        private ComponentPages.PageChildDeviceConnection pageChildDeviceConnection;


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			this.BeforeDisposeComponents(disposing);
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageUndefinedSettings));
            this.pageConfigTop1 = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageConfigTop();
            this.tipLabelControl1 = new Teldalia.Client.Shared.Controls.TipLabelControl();
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabParentDevice = new DevExpress.XtraTab.XtraTabPage();
            this.pageDeviceConnection = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageDeviceConnection();
            this.tabChildDevice = new DevExpress.XtraTab.XtraTabPage();
            this.pageChildDeviceConnection = new Teldalia.Client.ConfigManager.Pages.ComponentPages.PageChildDeviceConnection();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabParentDevice.SuspendLayout();
            this.tabChildDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageConfigTop1
            // 
            this.pageConfigTop1.Appearance.BackColor = System.Drawing.Color.FromArgb(221, 70, 61);
            this.pageConfigTop1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pageConfigTop1.Appearance.Options.UseBackColor = true;
            this.pageConfigTop1.Appearance.Options.UseFont = true;
            this.pageConfigTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageConfigTop1.Location = new System.Drawing.Point(0, 0);
            this.pageConfigTop1.Name = "pageConfigTop1";
            this.pageConfigTop1.Size = new System.Drawing.Size(757, 53);
            this.pageConfigTop1.TabIndex = 0;
            this.pageConfigTop1.TabStop = false;
            this.pageConfigTop1.Title = "Undefined Device Information";
            // 
            // tipLabelControl1
            // 
            this.tipLabelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLabelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tipLabelControl1.Appearance.Options.UseBackColor = true;
            this.tipLabelControl1.Appearance.Options.UseFont = true;
            this.tipLabelControl1.AutoMultiLine = false;
            this.tipLabelControl1.ForeColor = System.Drawing.Color.Black;
            this.tipLabelControl1.LabelFont = new System.Drawing.Font("Tahoma", 9F);
            this.tipLabelControl1.LabelForeColor = System.Drawing.Color.Black;
            this.tipLabelControl1.LabelText = "Sorry, this device type is not supported by current program. Please check program version.";
            this.tipLabelControl1.Location = new System.Drawing.Point(3, 59);
            this.tipLabelControl1.Name = "tipLabelControl1";
            this.tipLabelControl1.Size = new System.Drawing.Size(751, 26);
            this.tipLabelControl1.TabIndex = 1;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.tabControl.Appearance.Options.UseFont = true;
            this.tabControl.Location = new System.Drawing.Point(3, 91);
            this.tabControl.MaximumSize = new System.Drawing.Size(751, 594);
            this.tabControl.MinimumSize = new System.Drawing.Size(600, 550);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedTabPage = this.tabParentDevice;
            this.tabControl.Size = new System.Drawing.Size(751, 594);
            this.tabControl.TabIndex = 2;
            this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabParentDevice,
            this.tabChildDevice});
            this.tabControl.Text = "xtraTabControl1";
            // 
            // tabParentDevice
            // 
            this.tabParentDevice.Controls.Add(this.pageDeviceConnection);
            this.tabParentDevice.Name = "tabParentDevice";
            this.tabParentDevice.Size = new System.Drawing.Size(742, 564);
            this.tabParentDevice.Text = "Connection";
            // 
            // pageDeviceConnection
            // 
            this.pageDeviceConnection.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pageDeviceConnection.Appearance.Options.UseFont = true;
            this.pageDeviceConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageDeviceConnection.Location = new System.Drawing.Point(0, 0);
            this.pageDeviceConnection.Name = "pageDeviceConnection";
            this.pageDeviceConnection.Size = new System.Drawing.Size(742, 564);
            this.pageDeviceConnection.TabIndex = 0;
            // 
            // tabChildDevice
            // 
            this.tabChildDevice.Controls.Add(this.pageChildDeviceConnection);
            this.tabChildDevice.Name = "tabChildDevice";
            this.tabChildDevice.Size = new System.Drawing.Size(742, 564);
            this.tabChildDevice.Text = "Connection";
            // 
            // pageChildDeviceConnection
            // 
            this.pageChildDeviceConnection.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.pageChildDeviceConnection.Appearance.Options.UseFont = true;
            this.pageChildDeviceConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageChildDeviceConnection.Location = new System.Drawing.Point(0, 0);
            this.pageChildDeviceConnection.Name = "pageChildDeviceConnection";
            this.pageChildDeviceConnection.Size = new System.Drawing.Size(742, 564);
            this.pageChildDeviceConnection.TabIndex = 0;
            // 
            // PageUndefinedSettings
            // 
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.tipLabelControl1);
            this.Controls.Add(this.pageConfigTop1);
            this.Name = "PageUndefinedSettings";
            this.Size = new System.Drawing.Size(757, 688);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabParentDevice.ResumeLayout(false);
            this.tabChildDevice.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
    }
}
