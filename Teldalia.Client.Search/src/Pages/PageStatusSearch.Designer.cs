namespace Teldalia.Client.Search.Pages
{
    partial class PageStatusSearch
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Teldalia.Client.Shared.Controls.DisplayControl.SearchView searchView;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer;
        private DevExpress.XtraEditors.XtraUserControl userControlDisplayArea;
        private Shared.Controls.TimeLine.PageVideoInformation pageVideoInformation1;
        private System.Windows.Forms.ContextMenuStrip menuSearchView;
        private System.Windows.Forms.ToolStripMenuItem miHotspot;
        private System.Windows.Forms.ToolStripSeparator miToolSeparator;
        private System.Windows.Forms.ToolStripMenuItem miUnassign;
        private Shared.Controls.DisplayControl.ActualSizeController actualSizeController1;
        private System.Windows.Forms.ContextMenuStrip menuTimeLineSelecter;
        private System.Windows.Forms.ToolStripMenuItem miVideoClip;
        private System.Windows.Forms.ToolStripMenuItem miAddBookmark;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem miClearSelection;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;        
        private System.Windows.Forms.ToolStripMenuItem miAssociatedAudios;       
        private System.Windows.Forms.ToolStripSeparator miExportSeparator;       
        private System.Windows.Forms.ToolStripMenuItem miPrint;        
        private System.Windows.Forms.ToolStripMenuItem miExportImage;       
        private System.Windows.Forms.ToolStripMenuItem miExportVideoClip;        

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            this.BeforeDisposeComponents(disposing);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageStatusSearch));
            this.menuSearchView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miUnassign = new System.Windows.Forms.ToolStripMenuItem();
            this.miToolSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miHotspot = new System.Windows.Forms.ToolStripMenuItem();
            this.miAssociatedAudios = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.miPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportImage = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportVideoClip = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTimeLineSelecter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miVideoClip = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddBookmark = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miClearSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.userControlDisplayArea = new DevExpress.XtraEditors.XtraUserControl();
            this.searchView = new Teldalia.Client.Shared.Controls.DisplayControl.SearchView();
            this.popupControlContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.pageVideoInformation1 = new Teldalia.Client.Shared.Controls.TimeLine.PageVideoInformation();
            this.actualSizeController1 = new Teldalia.Client.Shared.Controls.DisplayControl.ActualSizeController(this.components);
            this.menuSearchView.SuspendLayout();
            this.menuTimeLineSelecter.SuspendLayout();
            this.userControlDisplayArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // menuSearchView
            // 
            resources.ApplyResources(this.menuSearchView, "menuSearchView");
            this.menuSearchView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miUnassign,
            this.miToolSeparator,
            this.miHotspot,
            this.miAssociatedAudios,
            this.miExportSeparator,
            this.miPrint,
            this.miExportImage,
            this.miExportVideoClip});
            this.menuSearchView.Name = "menuSearchView";
            // 
            // miUnassign
            // 
            this.miUnassign.Name = "miUnassign";
            resources.ApplyResources(this.miUnassign, "miUnassign");
            this.miUnassign.Click += new System.EventHandler(this.miUnassign_Click);
            // 
            // miToolSeparator
            // 
            this.miToolSeparator.Name = "miToolSeparator";
            resources.ApplyResources(this.miToolSeparator, "miToolSeparator");
            // 
            // miHotspot
            // 
            this.miHotspot.Name = "miHotspot";
            resources.ApplyResources(this.miHotspot, "miHotspot");
            this.miHotspot.Click += new System.EventHandler(this.miHotspot_Click);
            // 
            // miAssociatedAudios
            // 
            this.miAssociatedAudios.Name = "miAssociatedAudios";
            resources.ApplyResources(this.miAssociatedAudios, "miAssociatedAudios");
            // 
            // miExportSeparator
            // 
            this.miExportSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
            this.miExportSeparator.Name = "miExportSeparator";
            resources.ApplyResources(this.miExportSeparator, "miExportSeparator");
            // 
            // miPrint
            // 
            this.miPrint.Name = "miPrint";
            resources.ApplyResources(this.miPrint, "miPrint");
            this.miPrint.Click += new System.EventHandler(this.miPrint_Click);
            // 
            // miExportImage
            // 
            this.miExportImage.Name = "miExportImage";
            resources.ApplyResources(this.miExportImage, "miExportImage");
            this.miExportImage.Click += new System.EventHandler(this.miExportImage_Click);
            // 
            // miExportVideoClip
            // 
            this.miExportVideoClip.Name = "miExportVideoClip";
            resources.ApplyResources(this.miExportVideoClip, "miExportVideoClip");
            this.miExportVideoClip.Click += new System.EventHandler(this.miExportVideoClip_Click);
            // 
            // menuTimeLineSelecter
            // 
            resources.ApplyResources(this.menuTimeLineSelecter, "menuTimeLineSelecter");
            this.menuTimeLineSelecter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miVideoClip,
            this.miAddBookmark,
            this.toolStripMenuItem2,
            this.miClearSelection});
            this.menuTimeLineSelecter.Name = "contextMenuStrip1";
            // 
            // miVideoClip
            // 
            this.miVideoClip.Name = "miVideoClip";
            resources.ApplyResources(this.miVideoClip, "miVideoClip");
            this.miVideoClip.Click += new System.EventHandler(this.miVideoClip_Click);
            // 
            // miAddBookmark
            // 
            this.miAddBookmark.Name = "miAddBookmark";
            resources.ApplyResources(this.miAddBookmark, "miAddBookmark");
            this.miAddBookmark.Click += new System.EventHandler(this.miAddBookmark_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // miClearSelection
            // 
            this.miClearSelection.Name = "miClearSelection";
            resources.ApplyResources(this.miClearSelection, "miClearSelection");
            this.miClearSelection.Click += new System.EventHandler(this.miClearSelection_Click);
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.TabStop = false;
            this.splitterControl1.SplitterMoving += new System.Windows.Forms.SplitterEventHandler(this.splitterControl1_SplitterMoving);
            this.splitterControl1.DoubleClick += new System.EventHandler(this.splitterControl1_DoubleClick);
            this.splitterControl1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterControl1_SplitterMoved);
            // 
            // userControlDisplayArea
            // 
            this.userControlDisplayArea.Appearance.Options.UseFont = true;
            this.userControlDisplayArea.Controls.Add(this.searchView);
            resources.ApplyResources(this.userControlDisplayArea, "userControlDisplayArea");
            this.userControlDisplayArea.Name = "userControlDisplayArea";
            // 
            // searchView
            // 
            this.searchView.AllowDrag = true;
            this.searchView.AllowDrop = true;
            this.searchView.BaseSize = 2;
            this.searchView.CurrentPage = 1;
            resources.ApplyResources(this.searchView, "searchView");
            this.searchView.HiddenBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Hidden;
            this.searchView.LayoutString = "2;";
            this.searchView.LoadingBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Loading;
            this.searchView.Name = "searchView";
            this.searchView.NormalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Hidden;
            this.searchView.NoSignalBackgroundImage = Teldalia.Client.Shared.VideoManagerBackgroundImage.Hidden;
            this.searchView.PopupHandler = null;
            this.searchView.SelectionColor = System.Drawing.Color.FromArgb(247,138,9);
            this.searchView.TileKeyMapEnabled = true;
            this.searchView.UseDelay = true;
            this.searchView.MultiViewChanged += new System.EventHandler(this.searchView_MultiViewChanged);
            this.searchView.LayoutChanged += new System.EventHandler(this.searchView_LayoutChanged);
            // 
            // popupControlContainer
            // 
            this.popupControlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.popupControlContainer, "popupControlContainer");
            this.popupControlContainer.Name = "popupControlContainer";
            // 
            // pageVideoInformation1
            // 
            this.pageVideoInformation1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pageVideoInformation1, "pageVideoInformation1");
            this.pageVideoInformation1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageVideoInformation1.CollapseImage = global::Teldalia.SharedResources.SharedResources.Etc_ExpandDown;
            this.pageVideoInformation1.CurrentTimeScale = Teldalia.Client.Shared.Controls.TimeLine.TimeScaleTypeEnum.Hour;
            this.pageVideoInformation1.DataDisplayType = Teldalia.Client.Shared.Controls.TimeLine.DataDisplayTypeEnum.Both;
            this.pageVideoInformation1.ExpandImage = global::Teldalia.SharedResources.SharedResources.Etc_ExpandUp;
            this.pageVideoInformation1.LockThreshold = false;
            this.pageVideoInformation1.MaximumVisibleRowCount = 4;
            this.pageVideoInformation1.Name = "pageVideoInformation1";
            this.pageVideoInformation1.SelecterContextMenu = this.menuTimeLineSelecter;
            this.pageVideoInformation1.SelectionScale = 8760;
            this.pageVideoInformation1.TimeLineRowCount = 0;
            this.pageVideoInformation1.TimeLineRowHeight = 23;
            this.pageVideoInformation1.TimeLineDragFinished += new System.EventHandler(this.pageVideoInformation1_TimeLineDragFinished);
            this.pageVideoInformation1.HorzScrollFinished += new System.EventHandler(this.pageVideoInformation1_HorzScrollFinished);
            this.pageVideoInformation1.ExpandChanged += new System.EventHandler(this.pageVideoInformation1_ExpandChanged);
            this.pageVideoInformation1.TimeLineDragStarted += new System.EventHandler(this.pageVideoInformation1_TimeLineDragStarted);
            this.pageVideoInformation1.HorzScrollStarted += new System.EventHandler(this.pageVideoInformation1_HorzScrollStarted);
            // 
            // actualSizeController1
            // 
            this.actualSizeController1.DisplayControl = this.searchView;
            this.actualSizeController1.ResizeRateChanged += new System.EventHandler(this.actualSizeController1_ResizeRateChanged);
            // 
            // PageStatusSearch
            // 
            this.Appearance.Options.UseFont = true;
            this.Controls.Add(this.userControlDisplayArea);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.popupControlContainer);
            this.Controls.Add(this.pageVideoInformation1);
            this.Name = "PageStatusSearch";
            resources.ApplyResources(this, "$this");
            this.menuSearchView.ResumeLayout(false);
            this.menuTimeLineSelecter.ResumeLayout(false);
            this.userControlDisplayArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
