namespace Teldalia.Client.BackupViewer.Pages
{
	partial class SearchModule
	{
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region 구성 요소 디자이너에서 생성한 코드

		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlSearch = new DevExpress.XtraEditors.PanelControl();
			this.pnlController = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlController)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlSearch
			// 
			this.pnlSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlSearch.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlSearch.Location = new System.Drawing.Point(0, 0);
			this.pnlSearch.Margin = new System.Windows.Forms.Padding(0);
			this.pnlSearch.Name = "pnlSearch";
			this.pnlSearch.Size = new System.Drawing.Size(852, 533);
			this.pnlSearch.TabIndex = 0;
			// 
			// pnlController
			// 
			this.pnlController.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlController.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlController.Location = new System.Drawing.Point(0, 532);
			this.pnlController.Margin = new System.Windows.Forms.Padding(0);
			this.pnlController.Name = "pnlController";
			this.pnlController.Size = new System.Drawing.Size(852, 111);
			this.pnlController.TabIndex = 1;
			// 
			// SearchModule
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlController);
			this.Controls.Add(this.pnlSearch);
			this.Name = "SearchModule";
			this.Size = new System.Drawing.Size(852, 643);
			((System.ComponentModel.ISupportInitialize)(this.pnlSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlController)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl pnlSearch;
		private DevExpress.XtraEditors.PanelControl pnlController;
	}
}
