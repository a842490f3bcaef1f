using Teldalia.Client.Shared.Interfaces;
namespace Teldalia.Client.Shared.Controls.ResourceControl
{
    partial class PageResourceView
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            UnInitialize();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageResourceView));
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.menuEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTipOption = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelNetSend = new System.Windows.Forms.Label();
            this.m_pageDataMemOut = new Teldalia.Client.Shared.Controls.ResourceControl.PageDataChart();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelCPU = new System.Windows.Forms.Label();
            this.m_progressCpu = new Teldalia.Client.Shared.Controls.ResourceControl.TeldaliaProgressBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.labelNetReceive = new System.Windows.Forms.Label();
            this.m_pageDataMemIn = new Teldalia.Client.Shared.Controls.ResourceControl.PageDataChart();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.labelMemory = new System.Windows.Forms.Label();
            this.m_progressBarMem = new Teldalia.Client.Shared.Controls.ResourceControl.TeldaliaProgressBar();
            this.resourceTimer = new System.Windows.Forms.Timer(this.components);
            this.menuEdit.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // menuEdit
            // 
            this.menuEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolTipOption});
            this.menuEdit.Name = "menuDevice";
            this.menuEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuEdit.ShowImageMargin = false;
            resources.ApplyResources(this.menuEdit, "menuEdit");
            // 
            // toolTipOption
            // 
            resources.ApplyResources(this.toolTipOption, "toolTipOption");
            this.toolTipOption.Name = "toolTipOption";
            this.toolTipOption.Click += new System.EventHandler(this.toolTipOption_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.pictureBox4);
            this.panel4.Controls.Add(this.labelNetSend);
            this.panel4.Controls.Add(this.m_pageDataMemOut);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // labelNetSend
            // 
            resources.ApplyResources(this.labelNetSend, "labelNetSend");
            this.labelNetSend.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.labelNetSend.Name = "labelNetSend";
            // 
            // m_pageDataMemOut
            // 
            this.m_pageDataMemOut.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_pageDataMemOut, "m_pageDataMemOut");
            this.m_pageDataMemOut.ChartType = Teldalia.Client.Shared.Controls.ResourceControl.ChartType.Stick;
            this.m_pageDataMemOut.ColorLineRectangle = System.Drawing.Color.Transparent;
            this.m_pageDataMemOut.DrawInnerRect = false;
            this.m_pageDataMemOut.GridColor = System.Drawing.Color.Gainsboro;
            this.m_pageDataMemOut.GridPixels = 0;
            this.m_pageDataMemOut.InitialHeight = 1000;
            this.m_pageDataMemOut.LineColor = System.Drawing.Color.LimeGreen;
            this.m_pageDataMemOut.LineRectangle = true;
            this.m_pageDataMemOut.Name = "m_pageDataMemOut";
            this.m_pageDataMemOut.TextColor = System.Drawing.Color.Black;
            this.m_pageDataMemOut.TextShadow = false;
            this.m_pageDataMemOut.MouseLeave += new System.EventHandler(this.m_pageDataMemOut_MouseLeave);
            this.m_pageDataMemOut.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pageDataMemOut_MouseMove);
            this.m_pageDataMemOut.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_pageDataMemOut_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.labelCPU);
            this.panel1.Controls.Add(this.m_progressCpu);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labelCPU
            // 
            resources.ApplyResources(this.labelCPU, "labelCPU");
            this.labelCPU.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.labelCPU.Name = "labelCPU";
            // 
            // m_progressCpu
            // 
            resources.ApplyResources(this.m_progressCpu, "m_progressCpu");
            this.m_progressCpu.ColorBackGround = System.Drawing.Color.White;
            this.m_progressCpu.ColorBarBorder = System.Drawing.Color.LimeGreen;
            this.m_progressCpu.ColorBarCenter = System.Drawing.Color.LimeGreen;
            this.m_progressCpu.ColorLineRectangle = System.Drawing.Color.Transparent;
            this.m_progressCpu.ColorText = System.Drawing.Color.Black;
            this.m_progressCpu.DrawInnerRect = false;
            this.m_progressCpu.DrawInnerRectBolder = true;
            this.m_progressCpu.ForeColor = System.Drawing.Color.Black;
            this.m_progressCpu.GradientStyle = Teldalia.Client.Shared.Controls.ResourceControl.TeldaliaProgressBar.GradientMode.Vertical;
            this.m_progressCpu.LineRectangle = true;
            this.m_progressCpu.Name = "m_progressCpu";
            this.m_progressCpu.Position = 1;
            this.m_progressCpu.PositionMax = 100;
            this.m_progressCpu.PositionMin = 0;
            this.m_progressCpu.SteepDistance = 0;
            this.m_progressCpu.SteepWidth = 3;
            this.m_progressCpu.TextShadowAlpha = ((short)(10));
            this.m_progressCpu.MouseLeave += new System.EventHandler(this.m_progressCpu_MouseLeave);
            this.m_progressCpu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_progressCpu_MouseMove);
            this.m_progressCpu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_progressCpu_MouseClick);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.labelNetReceive);
            this.panel3.Controls.Add(this.m_pageDataMemIn);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // labelNetReceive
            // 
            resources.ApplyResources(this.labelNetReceive, "labelNetReceive");
            this.labelNetReceive.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.labelNetReceive.Name = "labelNetReceive";
            // 
            // m_pageDataMemIn
            // 
            this.m_pageDataMemIn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_pageDataMemIn, "m_pageDataMemIn");
            this.m_pageDataMemIn.ChartType = Teldalia.Client.Shared.Controls.ResourceControl.ChartType.Stick;
            this.m_pageDataMemIn.ColorLineRectangle = System.Drawing.Color.Transparent;
            this.m_pageDataMemIn.DrawInnerRect = false;
            this.m_pageDataMemIn.GridColor = System.Drawing.Color.Gainsboro;
            this.m_pageDataMemIn.GridPixels = 0;
            this.m_pageDataMemIn.InitialHeight = 1000;
            this.m_pageDataMemIn.LineColor = System.Drawing.Color.LimeGreen;
            this.m_pageDataMemIn.LineRectangle = true;
            this.m_pageDataMemIn.Name = "m_pageDataMemIn";
            this.m_pageDataMemIn.TextColor = System.Drawing.Color.Black;
            this.m_pageDataMemIn.TextShadow = false;
            this.m_pageDataMemIn.MouseLeave += new System.EventHandler(this.m_pageDataMemIn_MouseLeave);
            this.m_pageDataMemIn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pageDataMemIn_MouseMove);
            this.m_pageDataMemIn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_pageDataMemIn_MouseClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.pictureBox2);
            this.panel2.Controls.Add(this.labelMemory);
            this.panel2.Controls.Add(this.m_progressBarMem);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // labelMemory
            // 
            resources.ApplyResources(this.labelMemory, "labelMemory");
            this.labelMemory.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.labelMemory.Name = "labelMemory";
            // 
            // m_progressBarMem
            // 
            this.m_progressBarMem.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_progressBarMem, "m_progressBarMem");
            this.m_progressBarMem.ColorBackGround = System.Drawing.Color.White;
            this.m_progressBarMem.ColorBarBorder = System.Drawing.Color.LimeGreen;
            this.m_progressBarMem.ColorBarCenter = System.Drawing.Color.LimeGreen;
            this.m_progressBarMem.ColorLineRectangle = System.Drawing.Color.Transparent;
            this.m_progressBarMem.ColorText = System.Drawing.Color.Black;
            this.m_progressBarMem.DrawInnerRect = false;
            this.m_progressBarMem.DrawInnerRectBolder = true;
            this.m_progressBarMem.ForeColor = System.Drawing.Color.Black;
            this.m_progressBarMem.GradientStyle = Teldalia.Client.Shared.Controls.ResourceControl.TeldaliaProgressBar.GradientMode.Vertical;
            this.m_progressBarMem.LineRectangle = true;
            this.m_progressBarMem.Name = "m_progressBarMem";
            this.m_progressBarMem.Position = 1;
            this.m_progressBarMem.PositionMax = 100;
            this.m_progressBarMem.PositionMin = 0;
            this.m_progressBarMem.SteepDistance = 0;
            this.m_progressBarMem.SteepWidth = 3;
            this.m_progressBarMem.TextShadowAlpha = ((short)(10));
            this.m_progressBarMem.MouseLeave += new System.EventHandler(this.m_progressBarMem_MouseLeave);
            this.m_progressBarMem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_progressBarMem_MouseMove);
            this.m_progressBarMem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_progressBarMem_MouseClick);
            // 
            // resourceTimer
            // 
            this.resourceTimer.Interval = 1500;
            this.resourceTimer.Tick += new System.EventHandler(this.resourceTimer_Tick);
            // 
            // PageResourceView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "PageResourceView";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PageResourceView_MouseClick);
            this.menuEdit.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TeldaliaProgressBar m_progressCpu;
        private TeldaliaProgressBar m_progressBarMem;
        private PageDataChart m_pageDataMemIn;
        private PageDataChart m_pageDataMemOut;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.ToolStripMenuItem toolTipOption;
        private System.Windows.Forms.ContextMenuStrip menuEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelCPU;
        private System.Windows.Forms.Label labelMemory;
        private System.Windows.Forms.Label labelNetSend;
        private System.Windows.Forms.Label labelNetReceive;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Timer resourceTimer;
    }
}
