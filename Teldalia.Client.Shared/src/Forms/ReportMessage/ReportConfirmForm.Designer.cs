namespace Teldalia.Client.Shared.Forms.ReportMessage
{
	partial class ReportConfirmForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.lblSubject = new DevExpress.XtraEditors.LabelControl();
			this.richTextBoxMessage = new System.Windows.Forms.RichTextBox();
			this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font( "Tahoma", 9F );
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point( 12, 12 );
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size( 50, 15 );
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Subject : ";
			// 
			// lblSubject
			// 
			this.lblSubject.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblSubject.Appearance.Font = new System.Drawing.Font( "Tahoma", 9F );
			this.lblSubject.Appearance.Options.UseFont = true;
			this.lblSubject.Appearance.Options.UseTextOptions = true;
			this.lblSubject.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblSubject.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblSubject.Location = new System.Drawing.Point( 84, 12 );
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size( 464, 15 );
			this.lblSubject.TabIndex = 1;
			this.lblSubject.Text = "labelControl2";
			// 
			// richTextBoxMessage
			// 
			this.richTextBoxMessage.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.richTextBoxMessage.Location = new System.Drawing.Point( 12, 33 );
			this.richTextBoxMessage.Name = "richTextBoxMessage";
			this.richTextBoxMessage.ReadOnly = true;
			this.richTextBoxMessage.Size = new System.Drawing.Size( 536, 301 );
			this.richTextBoxMessage.TabIndex = 2;
			this.richTextBoxMessage.Text = "";
			// 
			// pageButtons1
			// 
			this.pageButtons1.Appearance.Font = new System.Drawing.Font( "Tahoma", 9F );
			this.pageButtons1.Appearance.Options.UseFont = true;
			this.pageButtons1.AutoSizeToText = false;
			this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.pageButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pageButtons1.Location = new System.Drawing.Point( 0, 340 );
			this.pageButtons1.Name = "pageButtons1";
			this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.OK;
			this.pageButtons1.ShowHorzBar = true;
			this.pageButtons1.Size = new System.Drawing.Size( 560, 37 );
			this.pageButtons1.TabIndex = 3;
			this.pageButtons1.UseKeyStroke = true;
			this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler( this.pageButtons1_ButtonClick );
			// 
			// ReportConfirmForm
			// 
			this.Appearance.Font = new System.Drawing.Font( "Tahoma", 9F );
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size( 560, 377 );
			this.Controls.Add( this.pageButtons1 );
			this.Controls.Add( this.richTextBoxMessage );
			this.Controls.Add( this.lblSubject );
			this.Controls.Add( this.labelControl1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportConfirmForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "ReportConfirmForm";
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl lblSubject;
		private System.Windows.Forms.RichTextBox richTextBoxMessage;
		private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
	}
}
