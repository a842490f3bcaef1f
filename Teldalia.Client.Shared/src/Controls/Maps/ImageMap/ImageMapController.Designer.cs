namespace Teldalia.Client.Shared.Controls.Maps.ImageMap
{
    partial class ImageMapController
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public event System.EventHandler OpenMapEvent;

        private void OnOpenMapEvent()
        {
            if (OpenMapEvent != null)
            {
                OpenMapEvent(this, System.EventArgs.Empty);
            }
        }

        public event System.EventHandler MapSelected;

        private void OnMapSelected()
        {
            if (MapSelected != null)
            {
                MapSelected(this, System.EventArgs.Empty);
            }
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            UnInitialize();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageMapController));
            this.menuRClickEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMarker = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripTurnRight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTurnLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTurnUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTurnDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.markerOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMarkerOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMarkerChanged = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMarkerDeleted = new System.Windows.Forms.ToolStripMenuItem();
            this.markerDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMapLink = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripZoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripZoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripOriginalState = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMapLink = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.menuNewMapTab = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openANewMapTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.teldaliaScrollableControl1 = new Teldalia.Client.Shared.Controls.TeldaliaScrollableControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_btnFit = new Teldalia.Client.Shared.Controls.TeldaliaButton();
            this.menuRClickEdit.SuspendLayout();
            this.menuMarker.SuspendLayout();
            this.menuMapLink.SuspendLayout();
            this.menuNewMapTab.SuspendLayout();
            this.teldaliaScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuRClickEdit
            // 
            this.menuRClickEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemProperties,
            this.MenuItemDisplay});
            this.menuRClickEdit.Name = "menuDevice";
            resources.ApplyResources(this.menuRClickEdit, "menuRClickEdit");
            // 
            // MenuItemProperties
            // 
            this.MenuItemProperties.Name = "MenuItemProperties";
            resources.ApplyResources(this.MenuItemProperties, "MenuItemProperties");
            this.MenuItemProperties.Click += new System.EventHandler(this.MenuItemProperties_Click);
            // 
            // MenuItemDisplay
            // 
            this.MenuItemDisplay.Name = "MenuItemDisplay";
            resources.ApplyResources(this.MenuItemDisplay, "MenuItemDisplay");
            this.MenuItemDisplay.Click += new System.EventHandler(this.MenuItemDisplay_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // menuMarker
            // 
            this.menuMarker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTurnRight,
            this.toolStripTurnLeft,
            this.toolStripTurnUp,
            this.toolStripTurnDown,
            this.toolStripSeparator2,
            this.markerOptionToolStripMenuItem,
            this.markerDeleteToolStripMenuItem});
            this.menuMarker.Name = "menuDevice";
            resources.ApplyResources(this.menuMarker, "menuMarker");
            // 
            // toolStripTurnRight
            // 
            this.toolStripTurnRight.Name = "toolStripTurnRight";
            resources.ApplyResources(this.toolStripTurnRight, "toolStripTurnRight");
            this.toolStripTurnRight.Click += new System.EventHandler(this.toolStripTurnRight_Click);
            // 
            // toolStripTurnLeft
            // 
            this.toolStripTurnLeft.Name = "toolStripTurnLeft";
            resources.ApplyResources(this.toolStripTurnLeft, "toolStripTurnLeft");
            this.toolStripTurnLeft.Click += new System.EventHandler(this.toolStripTurnLeft_Click);
            // 
            // toolStripTurnUp
            // 
            this.toolStripTurnUp.Name = "toolStripTurnUp";
            resources.ApplyResources(this.toolStripTurnUp, "toolStripTurnUp");
            this.toolStripTurnUp.Click += new System.EventHandler(this.toolStripTurnUp_Click);
            // 
            // toolStripTurnDown
            // 
            this.toolStripTurnDown.Name = "toolStripTurnDown";
            resources.ApplyResources(this.toolStripTurnDown, "toolStripTurnDown");
            this.toolStripTurnDown.Click += new System.EventHandler(this.toolStripTurnDown_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // markerOptionToolStripMenuItem
            // 
            this.markerOptionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMarkerOption,
            this.toolStripMarkerChanged,
            this.toolStripMarkerDeleted});
            this.markerOptionToolStripMenuItem.Name = "markerOptionToolStripMenuItem";
            resources.ApplyResources(this.markerOptionToolStripMenuItem, "markerOptionToolStripMenuItem");
            // 
            // toolStripMarkerOption
            // 
            this.toolStripMarkerOption.Name = "toolStripMarkerOption";
            resources.ApplyResources(this.toolStripMarkerOption, "toolStripMarkerOption");
            this.toolStripMarkerOption.Click += new System.EventHandler(this.toolStripMarkerOption_Click);
            // 
            // toolStripMarkerChanged
            // 
            this.toolStripMarkerChanged.Name = "toolStripMarkerChanged";
            resources.ApplyResources(this.toolStripMarkerChanged, "toolStripMarkerChanged");
            this.toolStripMarkerChanged.Click += new System.EventHandler(this.toolStripMarkerChanged_Click);
            // 
            // toolStripMarkerDeleted
            // 
            this.toolStripMarkerDeleted.Name = "toolStripMarkerDeleted";
            resources.ApplyResources(this.toolStripMarkerDeleted, "toolStripMarkerDeleted");
            this.toolStripMarkerDeleted.Click += new System.EventHandler(this.toolStripMarkerDeleted_Click);
            // 
            // markerDeleteToolStripMenuItem
            // 
            this.markerDeleteToolStripMenuItem.Name = "markerDeleteToolStripMenuItem";
            resources.ApplyResources(this.markerDeleteToolStripMenuItem, "markerDeleteToolStripMenuItem");
            this.markerDeleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripMarkerDeleted_Click);
            // 
            // menuMapLink
            // 
            this.menuMapLink.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripZoomIn,
            this.toolStripZoomOut,
            this.toolStripOriginalState,
            this.toolStripSeparator3,
            this.toolStripMapLink});
            this.menuMapLink.Name = "menuDevice";
            resources.ApplyResources(this.menuMapLink, "menuMapLink");
            // 
            // toolStripZoomIn
            // 
            this.toolStripZoomIn.Name = "toolStripZoomIn";
            resources.ApplyResources(this.toolStripZoomIn, "toolStripZoomIn");
            this.toolStripZoomIn.Click += new System.EventHandler(this.toolStripZoomIn_Click_1);
            // 
            // toolStripZoomOut
            // 
            this.toolStripZoomOut.Name = "toolStripZoomOut";
            resources.ApplyResources(this.toolStripZoomOut, "toolStripZoomOut");
            this.toolStripZoomOut.Click += new System.EventHandler(this.toolStripZoomOut_Click);
            // 
            // toolStripOriginalState
            // 
            resources.ApplyResources(this.toolStripOriginalState, "toolStripOriginalState");
            this.toolStripOriginalState.Name = "toolStripOriginalState";
            this.toolStripOriginalState.Click += new System.EventHandler(this.toolStripOriginalState_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripMapLink
            // 
            this.toolStripMapLink.Name = "toolStripMapLink";
            resources.ApplyResources(this.toolStripMapLink, "toolStripMapLink");
            this.toolStripMapLink.Click += new System.EventHandler(this.toolStripMapLink_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.ShowShadow = false;
            this.toolTipController1.ToolTipLocation = DevExpress.Utils.ToolTipLocation.RightBottom;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // menuNewMapTab
            // 
            this.menuNewMapTab.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openANewMapTabToolStripMenuItem});
            this.menuNewMapTab.Name = "menuNewMapTab";
            resources.ApplyResources(this.menuNewMapTab, "menuNewMapTab");
            this.menuNewMapTab.Click += new System.EventHandler(this.menuNewMapTab_Click);
            // 
            // openANewMapTabToolStripMenuItem
            // 
            this.openANewMapTabToolStripMenuItem.Name = "openANewMapTabToolStripMenuItem";
            resources.ApplyResources(this.openANewMapTabToolStripMenuItem, "openANewMapTabToolStripMenuItem");
            // 
            // teldaliaScrollableControl1
            // 
            this.teldaliaScrollableControl1.AllowTouchScroll = true;
            this.teldaliaScrollableControl1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.teldaliaScrollableControl1, "teldaliaScrollableControl1");
            this.teldaliaScrollableControl1.InvertTouchScrolling = true;
            this.teldaliaScrollableControl1.Name = "teldaliaScrollableControl1";
            this.teldaliaScrollableControl1.ShapeImage = null;
            this.teldaliaScrollableControl1.TouchScrollingEnabled = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox1_DragDrop);
            this.pictureBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox1_DragEnter);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // m_btnFit
            // 
            resources.ApplyResources(this.m_btnFit, "m_btnFit");
            this.m_btnFit.ButtonImage = ((System.Drawing.Image)(resources.GetObject("m_btnFit.ButtonImage")));
            this.m_btnFit.ButtonImage_Click = null;
            this.m_btnFit.ButtonImage_Disabled = null;
            this.m_btnFit.ButtonImage_Over = null;
            this.m_btnFit.ButtonImage_Region = null;
            this.m_btnFit.Name = "m_btnFit";
            this.m_btnFit.Click += new System.EventHandler(this.m_btnFit_Click);
            // 
            // ImageMapController
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.teldaliaScrollableControl1);
            this.Controls.Add(this.m_btnFit);
            this.DoubleBuffered = true;
            this.Name = "ImageMapController";
            this.menuRClickEdit.ResumeLayout(false);
            this.menuMarker.ResumeLayout(false);
            this.menuMapLink.ResumeLayout(false);
            this.menuNewMapTab.ResumeLayout(false);
            this.teldaliaScrollableControl1.ResumeLayout(false);
            this.teldaliaScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ContextMenuStrip menuRClickEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuItemProperties;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDisplay;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip menuMarker;
        private System.Windows.Forms.ToolStripMenuItem toolStripTurnRight;
        private System.Windows.Forms.ToolStripMenuItem toolStripTurnLeft;
        private System.Windows.Forms.ToolStripMenuItem toolStripTurnUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripTurnDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip menuMapLink;
        private System.Windows.Forms.ToolStripMenuItem toolStripMapLink;
        private System.Windows.Forms.ToolStripMenuItem markerOptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMarkerOption;
        private System.Windows.Forms.ToolStripMenuItem toolStripMarkerChanged;
        private System.Windows.Forms.ToolStripMenuItem toolStripMarkerDeleted;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private Teldalia.Client.Shared.Controls.TeldaliaButton m_btnFit;
        private System.Windows.Forms.ToolStripMenuItem markerDeleteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip menuNewMapTab;
        private System.Windows.Forms.ToolStripMenuItem openANewMapTabToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Teldalia.Client.Shared.Controls.TeldaliaScrollableControl teldaliaScrollableControl1;
        private System.Windows.Forms.ToolStripMenuItem toolStripZoomIn;
        private System.Windows.Forms.ToolStripMenuItem toolStripZoomOut;
        private System.Windows.Forms.ToolStripMenuItem toolStripOriginalState;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
