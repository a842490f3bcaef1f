namespace Teldalia.Client.LiveViewer.Pages
{
    partial class pageSequenceTile
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pageSequenceTile));
            this.lineControl = new Teldalia.Client.Shared.Controls.LineControl();
            this.m_labelTitle = new System.Windows.Forms.Label();
            this.m_labelDes_ = new System.Windows.Forms.Label();
            this.m_labelCount_ = new System.Windows.Forms.Label();
            this.m_labelDes = new System.Windows.Forms.Label();
            this.m_labelCount = new System.Windows.Forms.Label();
            this.m_labelSubject = new System.Windows.Forms.Label();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.SuspendLayout();
            // 
            // lineControl
            // 
            resources.ApplyResources(this.lineControl, "lineControl");
            this.lineControl.BackColor = System.Drawing.Color.Transparent;
            this.lineControl.FitLineToArea = false;
            this.lineControl.LineColor = System.Drawing.Color.Gold;
            this.lineControl.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.lineControl.LineDirection = Teldalia.Client.Shared.Controls.LineDirectionType.Horizontal;
            this.lineControl.LineWidth = 20;
            this.lineControl.Name = "lineControl";
            this.lineControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseDoubleClick);
            this.lineControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseClick);
            // 
            // m_labelTitle
            // 
            resources.ApplyResources(this.m_labelTitle, "m_labelTitle");
            this.m_labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTitle.ForeColor = System.Drawing.Color.White;
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseDoubleClick);
            this.m_labelTitle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseClick);
            // 
            // m_labelDes_
            // 
            resources.ApplyResources(this.m_labelDes_, "m_labelDes_");
            this.m_labelDes_.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDes_.Name = "m_labelDes_";
            this.m_labelDes_.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseDoubleClick);
            this.m_labelDes_.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseClick);
            // 
            // m_labelCount_
            // 
            resources.ApplyResources(this.m_labelCount_, "m_labelCount_");
            this.m_labelCount_.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCount_.Name = "m_labelCount_";
            this.m_labelCount_.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseDoubleClick);
            this.m_labelCount_.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseClick);
            // 
            // m_labelDes
            // 
            resources.ApplyResources(this.m_labelDes, "m_labelDes");
            this.m_labelDes.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDes.Name = "m_labelDes";
            this.m_labelDes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseDoubleClick);
            this.m_labelDes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseClick);
            // 
            // m_labelCount
            // 
            resources.ApplyResources(this.m_labelCount, "m_labelCount");
            this.m_labelCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCount.Name = "m_labelCount";
            this.m_labelCount.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseDoubleClick);
            this.m_labelCount.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseClick);
            // 
            // m_labelSubject
            // 
            resources.ApplyResources(this.m_labelSubject, "m_labelSubject");
            this.m_labelSubject.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSubject.ForeColor = System.Drawing.Color.Lime;
            this.m_labelSubject.Name = "m_labelSubject";
            this.m_labelSubject.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseDoubleClick);
            this.m_labelSubject.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseClick);
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_labelSubject);
            this.Controls.Add(this.m_labelCount);
            this.Controls.Add(this.m_labelDes);
            this.Controls.Add(this.m_labelCount_);
            this.Controls.Add(this.m_labelDes_);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.lineControl);
            this.DoubleBuffered = true;
            this.Name = "pageSequenceTile";
            this.MouseLeave += new System.EventHandler(this.pageViewSequenceTile_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseDoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pageViewSequenceTile_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Teldalia.Client.Shared.Controls.LineControl lineControl;
        private System.Windows.Forms.Label m_labelTitle;
        private System.Windows.Forms.Label m_labelDes_;
        private System.Windows.Forms.Label m_labelCount_;
        private System.Windows.Forms.Label m_labelDes;
        private System.Windows.Forms.Label m_labelCount;
        private System.Windows.Forms.Label m_labelSubject;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
