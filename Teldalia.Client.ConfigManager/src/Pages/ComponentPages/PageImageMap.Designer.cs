namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    partial class PageImageMap
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblMapName = new System.Windows.Forms.Label();
            this.txtMapName = new DevExpress.XtraEditors.TextEdit();
            this.btnLoadImage = new DevExpress.XtraEditors.SimpleButton();
            this.picMap = new System.Windows.Forms.PictureBox();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnLoadImage);
            this.panelTop.Controls.Add(this.txtMapName);
            this.panelTop.Controls.Add(this.lblMapName);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Height = 30;
            this.panelTop.Name = "panelTop";
            // 
            // lblMapName
            // 
            this.lblMapName.Location = new System.Drawing.Point(4, 7);
            this.lblMapName.Name = "lblMapName";
            this.lblMapName.Size = new System.Drawing.Size(80, 16);
            this.lblMapName.Text = "Map Name";
            // 
            // txtMapName
            // 
            this.txtMapName.Location = new System.Drawing.Point(88, 4);
            this.txtMapName.Name = "txtMapName";
            this.txtMapName.Size = new System.Drawing.Size(200, 20);
            this.txtMapName.TextChanged += new System.EventHandler(this.txtMapName_TextChanged);
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(296, 3);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(100, 22);
            this.btnLoadImage.Text = "Image...";
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // picMap
            // 
            this.picMap.AllowDrop = true;
            this.picMap.BackColor = System.Drawing.Color.White;
            this.picMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picMap.Name = "picMap";
            this.picMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.picMap.DragDrop += new System.Windows.Forms.DragEventHandler(this.picMap_DragDrop);
            this.picMap.DragOver += new System.Windows.Forms.DragEventHandler(this.picMap_DragOver);
            this.picMap.Paint += new System.Windows.Forms.PaintEventHandler(this.picMap_Paint);
            this.picMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMap_MouseUp);
            // 
            // pageButtons1
            // 
            this.pageButtons1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = ((Teldalia.Client.Shared.Pages.PageButtonsType)((Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel)));
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // PageImageMap
            // 
            this.Controls.Add(this.picMap);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageImageMap";
            this.Size = new System.Drawing.Size(600, 450);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblMapName;
        private DevExpress.XtraEditors.TextEdit txtMapName;
        private DevExpress.XtraEditors.SimpleButton btnLoadImage;
        private System.Windows.Forms.PictureBox picMap;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
    }
}
