namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    public partial class PageAutoRedcognitionSchedule
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器（Designer）支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.SuspendLayout();
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.pageButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageButtons1.Location = new System.Drawing.Point(0, 628);
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Cancel
                        | Teldalia.Client.Shared.Pages.PageButtonsType.Apply)));
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.Size = new System.Drawing.Size(919, 37);
            this.pageButtons1.TabIndex = 0;
            this.pageButtons1.UseKeyStroke = true;
            // 
            // PageAutoRedcognitionSchedule
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageAutoRedcognitionSchedule";
            this.Size = new System.Drawing.Size(919, 665);
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;


    }
}
