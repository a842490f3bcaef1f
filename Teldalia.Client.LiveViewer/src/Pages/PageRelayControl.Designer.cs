namespace Teldalia.Client.LiveViewer.Pages
{
	public partial class PageRelayControl
	{
		/// <Summary>
		/// Required designer variable.
		/// </Summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <Summary>
		/// Clean up any resources being used.
		/// </Summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			BeforeDisposeComponents(disposing);
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		
		/// <Summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </Summary>
		private void InitializeComponent()
		{
			this.comboBoxSelectRelay = new DevExpress.XtraEditors.ComboBoxEdit();
			this.m_btnRelayOn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_btnRelayOff = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSelectRelay.Properties)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//comboBoxSelectRelay
			this.comboBoxSelectRelay.EditValue = "";
			this.comboBoxSelectRelay.Location = new System.Drawing.Point(113, 4);
			this.comboBoxSelectRelay.Name = "comboBoxSelectRelay";
			this.comboBoxSelectRelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxSelectRelay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxSelectRelay.Size = new System.Drawing.Size(172, 20);
			this.comboBoxSelectRelay.TabIndex = 58;
			//m_btnRelayOn
			this.m_btnRelayOn.Location = new System.Drawing.Point(3, 3);
			this.m_btnRelayOn.Name = "m_btnRelayOn";
			this.m_btnRelayOn.Size = new System.Drawing.Size(49, 22);
			this.m_btnRelayOn.TabIndex = 59;
			this.m_btnRelayOn.Text = "ON";
			this.m_btnRelayOn.UseVisualStyleBackColor = true;
			this.m_btnRelayOn.Click += new System.EventHandler(this.m_btnRelayOn_Click);
			//panel1
			this.panel1.BackColor = System.Drawing.Color.Gainsboro;
			this.panel1.Controls.Add(this.m_btnRelayOff);
			this.panel1.Controls.Add(this.comboBoxSelectRelay);
			this.panel1.Controls.Add(this.m_btnRelayOn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(288, 27);
			this.panel1.TabIndex = 60;
			//m_btnRelayOff
			this.m_btnRelayOff.Location = new System.Drawing.Point(58, 3);
			this.m_btnRelayOff.Name = "m_btnRelayOff";
			this.m_btnRelayOff.Size = new System.Drawing.Size(49, 22);
			this.m_btnRelayOff.TabIndex = 60;
			this.m_btnRelayOff.Text = "OFF";
			this.m_btnRelayOff.UseVisualStyleBackColor = true;
			this.m_btnRelayOff.Click += new System.EventHandler(this.m_btnRelayOff_Click);
			//PageRelayControl
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.panel1);
			this.Name = "PageRelayControl";
			this.Size = new System.Drawing.Size(288, 27);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSelectRelay.Properties)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxSelectRelay;
		private System.Windows.Forms.Button m_btnRelayOn;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button m_btnRelayOff;
	}
}
