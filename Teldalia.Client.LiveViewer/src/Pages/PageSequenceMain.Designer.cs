namespace Teldalia.Client.LiveViewer.Pages
{
    partial class PageSequenceMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSequenceMain));
            this.m_panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.sequenceProgress1 = new Teldalia.Client.LiveViewer.Controls.SequenceProgress();
            this.m_btnStart = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.m_btnNext = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.m_btnStop = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.m_btnPrev = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.liveView1 = new Teldalia.Client.Shared.Controls.DisplayControl.LiveView();
            this.imageMapController1 = new Teldalia.Client.Shared.Controls.Maps.ImageMap.ImageMapController();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.wizard1 = new Teldalia.Client.Shared.Controls.Wizard.Wizard();
            this.wpLiveView = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.wpGroupView = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.pageViewSequenceGroup1 = new Teldalia.Client.LiveViewer.Pages.PageSequenceGroup();
            this.wpCadMap = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            this.wpImageMap = new Teldalia.Client.Shared.Controls.Wizard.WizardPage();
            ((System.ComponentModel.ISupportInitialize)(this.m_panelBottom)).BeginInit();
            this.m_panelBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            this.wizard1.SuspendLayout();
            this.wpLiveView.SuspendLayout();
            this.wpGroupView.SuspendLayout();
            this.wpImageMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelBottom
            // 
            this.m_panelBottom.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.m_panelBottom, "m_panelBottom");
            this.m_panelBottom.Name = "m_panelBottom";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnStart, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnNext, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnStop, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnPrev, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.sequenceProgress1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // sequenceProgress1
            // 
            this.sequenceProgress1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("sequenceProgress1.Appearance.BackColor")));
            this.sequenceProgress1.Appearance.Options.UseBackColor = true;
            this.sequenceProgress1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.sequenceProgress1, "sequenceProgress1");
            this.sequenceProgress1.Name = "sequenceProgress1";
            // 
            // m_btnStart
            // 
            this.m_btnStart.ButtonImage = null;
            this.m_btnStart.ButtonImage_Click = null;
            this.m_btnStart.ButtonImage_Disabled = null;
            this.m_btnStart.ButtonImage_Over = null;
            this.m_btnStart.ButtonImage_Region = null;
            this.m_btnStart.ButtonType = Teldalia.Client.Shared.Controls.TeldaliaButtonTypeEnum.Check;
            resources.ApplyResources(this.m_btnStart, "m_btnStart");
            this.m_btnStart.Image = ((System.Drawing.Image)(resources.GetObject("m_btnStart.Image")));
            this.m_btnStart.Name = "m_btnStart";
            this.m_btnStart.CheckedChanged += new System.EventHandler(this.m_btnStart_CheckedChanged);
            // 
            // m_btnNext
            // 
            this.m_btnNext.ButtonImage = null;
            this.m_btnNext.ButtonImage_Click = null;
            this.m_btnNext.ButtonImage_Disabled = null;
            this.m_btnNext.ButtonImage_Over = null;
            this.m_btnNext.ButtonImage_Region = null;
            resources.ApplyResources(this.m_btnNext, "m_btnNext");
            this.m_btnNext.Image = ((System.Drawing.Image)(resources.GetObject("m_btnNext.Image")));
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.Click += new System.EventHandler(this.m_btnNext_Click);
            // 
            // m_btnStop
            // 
            this.m_btnStop.ButtonImage = null;
            this.m_btnStop.ButtonImage_Click = null;
            this.m_btnStop.ButtonImage_Disabled = null;
            this.m_btnStop.ButtonImage_Over = null;
            this.m_btnStop.ButtonImage_Region = null;
            resources.ApplyResources(this.m_btnStop, "m_btnStop");
            this.m_btnStop.Image = ((System.Drawing.Image)(resources.GetObject("m_btnStop.Image")));
            this.m_btnStop.Name = "m_btnStop";
            this.m_btnStop.Click += new System.EventHandler(this.m_btnStop_Click);
            // 
            // m_btnPrev
            // 
            this.m_btnPrev.ButtonImage = null;
            this.m_btnPrev.ButtonImage_Click = null;
            this.m_btnPrev.ButtonImage_Disabled = null;
            this.m_btnPrev.ButtonImage_Over = null;
            this.m_btnPrev.ButtonImage_Region = null;
            resources.ApplyResources(this.m_btnPrev, "m_btnPrev");
            this.m_btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("m_btnPrev.Image")));
            this.m_btnPrev.Name = "m_btnPrev";
            this.m_btnPrev.Click += new System.EventHandler(this.m_btnPrev_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = true;
            this.liveView1.AutoSuspendStreaming = true;
            this.liveView1.BaseSize = 1;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView1.CurrentPage = 1;
            resources.ApplyResources(this.liveView1, "liveView1");
            this.liveView1.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.LayoutString = "1;";
            this.liveView1.LoadingBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Loading;
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Normal;
            this.liveView1.PopupHandler = null;
            this.liveView1.PTZKeyMapEnabled = true;
            this.liveView1.SelectionColor = System.Drawing.Color.FromArgb(247, 138, 9);
            this.liveView1.TileKeyMapEnabled = true;
            this.liveView1.TileClick += new Teldalia.Client.Shared.Controls.DisplayControl.TileEventHandler(this.liveView1_TileClick);
            // 
            // imageMapController1
            // 
            this.imageMapController1.AllowDrop = true;
            resources.ApplyResources(this.imageMapController1, "imageMapController1");
            this.imageMapController1.Name = "imageMapController1";
            this.imageMapController1.SelectedMap = null;
            this.imageMapController1.ZoomLevel = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.wizard1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // wizard1
            // 
            this.wizard1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("wizard1.Appearance.Font")));
            this.wizard1.Appearance.Options.UseFont = true;
            this.wizard1.Controls.Add(this.wpLiveView);
            this.wizard1.Controls.Add(this.wpGroupView);
            this.wizard1.Controls.Add(this.wpCadMap);
            this.wizard1.Controls.Add(this.wpImageMap);
            resources.ApplyResources(this.wizard1, "wizard1");
            this.wizard1.Name = "wizard1";
            this.wizard1.PageIndex = 0;
            this.wizard1.Pages.AddRange(new Teldalia.Client.Shared.Controls.Wizard.WizardPage[] {
            this.wpLiveView,
            this.wpImageMap,
            this.wpCadMap,
            this.wpGroupView});
            this.wizard1.ShowButtons = false;
            this.wizard1.WizardData = null;
            // 
            // wpLiveView
            // 
            this.wpLiveView.Controls.Add(this.liveView1);
            resources.ApplyResources(this.wpLiveView, "wpLiveView");
            this.wpLiveView.IsFinishPage = false;
            this.wpLiveView.Name = "wpLiveView";
            // 
            // wpGroupView
            // 
            this.wpGroupView.Controls.Add(this.pageViewSequenceGroup1);
            resources.ApplyResources(this.wpGroupView, "wpGroupView");
            this.wpGroupView.IsFinishPage = false;
            this.wpGroupView.Name = "wpGroupView";
            // 
            // pageViewSequenceGroup1
            // 
            this.pageViewSequenceGroup1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageViewSequenceGroup1, "pageViewSequenceGroup1");
            this.pageViewSequenceGroup1.LookAndFeel.SkinName = "Blueprint";
            this.pageViewSequenceGroup1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pageViewSequenceGroup1.Name = "pageViewSequenceGroup1";
            // 
            // wpCadMap
            // 
            resources.ApplyResources(this.wpCadMap, "wpCadMap");
            this.wpCadMap.IsFinishPage = false;
            this.wpCadMap.Name = "wpCadMap";
            // 
            // wpImageMap
            // 
            this.wpImageMap.Controls.Add(this.imageMapController1);
            resources.ApplyResources(this.wpImageMap, "wpImageMap");
            this.wpImageMap.IsFinishPage = false;
            this.wpImageMap.Name = "wpImageMap";
            // 
            // PageSequenceMain
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_panelBottom);
            this.Name = "PageSequenceMain";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.m_panelBottom)).EndInit();
            this.m_panelBottom.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.wizard1.ResumeLayout(false);
            this.wpLiveView.ResumeLayout(false);
            this.wpGroupView.ResumeLayout(false);
            this.wpImageMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Teldalia.Client.Shared.Controls.DisplayControl.LiveView liveView1;
        private DevExpress.XtraEditors.PanelControl m_panelBottom;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton m_btnStart;
        private Teldalia.Client.Shared.Controls.TeldaliaButton m_btnStop;
        private Teldalia.Client.Shared.Controls.Maps.ImageMap.ImageMapController imageMapController1;
        private DevExpress.XtraEditors.PanelControl panel2;
        private PageSequenceGroup pageViewSequenceGroup1;
        private DevExpress.XtraEditors.PanelControl panel1;
        private Teldalia.Client.LiveViewer.Controls.SequenceProgress sequenceProgress1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton m_btnNext;
        private Teldalia.Client.Shared.Controls.TeldaliaButton m_btnPrev;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private Teldalia.Client.Shared.Controls.Wizard.Wizard wizard1;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpLiveView;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpGroupView;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpCadMap;
        private Teldalia.Client.Shared.Controls.Wizard.WizardPage wpImageMap;
    }
}
