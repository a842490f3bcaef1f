/*
 * A configuration tool page that shows live video from one camera and fills a PTZ control panel
 * with that camera's PTZ capabilities. LoadData binds the page to a PmodConfigManager on its first
 * call, registering the PTZ controller with the live camera handler and initializing the live
 * view, and on every call sets ActiveCamera from the Device passed in. Most of the work happens in
 * the ActiveCamera setter: it releases any manual PTZ lock this session holds on the outgoing
 * camera, stops that camera's video, and then starts video and loads PTZ data for the new camera,
 * but only if the user has PTZ permission on it. Disposal clears the active camera and undoes the
 * registrations before the base class disposes the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Teldalia.Common;
using Teldalia.Client.Shared;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using DevExpress.XtraNavBar.ViewInfo;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Common.VideoSystem;

namespace Teldalia.Client.ConfigManager.Pages.ToolPage
{
    public class PageToolPTZ : ConfigPageBase, IConfigToolPage
    {
        #region Class Members

        private PmodConfigManager pmodConfigManager;
        /// <summary>
        /// The camera whose video and PTZ data are shown; null means the live view is stopped and
        /// the PTZ controller is empty.
        /// </summary>
        private Camera activeCamera = null;

        private System.ComponentModel.IContainer components = null;
        private PTZController ptzController1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private LiveView liveView1;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;

        #endregion

        #region Constructor

        public PageToolPTZ()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned only by the first LoadData call; every property below reads through it, so none
        /// of them can be used before LoadData.
        /// </summary>
        protected PmodConfigManager ConfigManager
        {
            get { return this.pmodConfigManager; }
            set { this.pmodConfigManager = value; }
        }

        protected DataModel DataModel
        {
            get { return this.ConfigManager.DataModel; }
        }

        protected VideoManager VideoManager
        {
            get { return this.ConfigManager.VideoManager; }
        }

        protected User CurrentUser 
        {
            get { return this.ConfigManager.Connection.User; }
        }

        protected SortedBindingList<CameraItem> CameraItems
        {
            get { return this.DataModel.CameraItems; }
        }

        protected SortedBindingList<Tour> Tours
        {
            get { return this.DataModel.Tours; }
        }

        protected Camera ActiveCamera
        {
            get
            {
                return this.activeCamera;
            }
            // The old camera is cleaned up before the field is overwritten, because both checks
            // below need the outgoing camera's device and lock state.
            set
            {
                //UnLock Manual Lock
                if (this.activeCamera != null &&
                    this.activeCamera.PtzActiveSessionID == this.ConfigManager.Connection.GetSessionID() &&
                    this.activeCamera.PtzIsManualLock)
                {
                    // Only a manual lock held by this connection's own session is released, so
                    // locks held by other sessions stay in place.
                    this.VideoManager.ExecutePTZCommand(this.activeCamera.DeviceID, Client.Shared.Interfaces.PTZCommand.ManualUnlock, false);
                }

                //if the current active camera live video isn't playing in another program, stop it
                if (this.activeCamera != null &&
                    !this.VideoManager.IsStreamSourceStarted(this.VideoManager.GetLiveSessionID(),
                    this.activeCamera.Device.GetNetworkDevice()))
                {
                    // Video is left running if another live session has already started the same
                    // network device.
                    this.liveView1.StopAllVideo();
                }

                this.activeCamera = value;
                // A camera the user lacks Device_PTZControl permission for is handled exactly like
                // null: video stops and the controller is loaded with no camera.
                if (this.activeCamera != null && this.CurrentUser.HasDevicePermission(PermissionsEnum.Device_PTZControl, this.activeCamera.DeviceID))
                {
                    //Start Video
                    this.liveView1.StartVideoInSpecifiedTile(this.activeCamera, new System.Drawing.Point(1, 1), true);

                    //Populate PTZ Capabilities
                    this.ptzController1.LoadData(this.ConfigManager.Connection, this.activeCamera, this.DataModel.SystemSettings.PTZCommandInterval);
                }
                else
                {
                    //Stop Video
                    this.liveView1.StopAllVideo();
                    //Depopulate PTZ Capabilities
                    this.ptzController1.LoadData(this.ConfigManager.Connection, null, this.DataModel.SystemSettings.PTZCommandInterval);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Setting ActiveCamera to null here releases any manual lock and stops video while
        /// VideoManager is still reachable; UninitDisplayControl runs only after LoadData has
        /// initialized the display.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            this.ControlDisposing = disposing;

            if (this.ConfigManager != null)
            {
                if (this.VideoManager != null)
                {
                    //Stop Video
                    this.ActiveCamera = null;
                    //Depopulate PTZ Capabilities
                    this.VideoManager.LiveCameraHandler.UnregisterPTZControl(this.ptzController1);
                }

                //Stop Video
                this.liveView1.UninitDisplayControl();
            }
        }

        #endregion

        #region IConfigToolPage Members

        public void LoadData(PmodConfigManager pmod, object objParam)
        {
            // Later calls skip this setup and only switch the active camera, so registration and
            // InitDisplayControl happen once per page.
            if (this.ConfigManager == null)
            {
                this.ConfigManager = pmod;
                if (this.VideoManager != null)
                {
                    this.VideoManager.LiveCameraHandler.RegisterPTZControl(this.ptzController1);                    
                }
                this.liveView1.InitDisplayControl(pmod.Connection);
            }

            if (objParam != null)
            {
                // The parameter is expected to be a Device, and its Camera becomes the active one.
                Device device = objParam as Device;
                this.ActiveCamera = device.Camera; //Start Video and populate capabilities
            }
            else
            {
                this.ActiveCamera = null; //Stop Video and Depopulate capabilities
            }
        }

        #endregion

        #region Event Handlers

        private void ptzController1_SizeChanged(object sender, EventArgs e)
        {
        }

        private void LiveCameraHandler_ActiveCameraChanged(object sender, EventArgs e)
        {
            // Keeps this page's camera in step with the camera selected in the live camera
            // handler.
            this.ActiveCamera = this.VideoManager.LiveCameraHandler.ActiveCamera;
        }

        private void navBarControl1_CustomDrawGroupCaption(object sender, DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventArgs e)
        {
            try
            {
                NavGroupInfoArgs drawingObject = e.ObjectInfo as NavGroupInfoArgs;
                // An empty ButtonBounds hides the group's expand or collapse button; any error
                // during drawing is logged instead of thrown.
                drawingObject.ButtonBounds = Rectangle.Empty;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        #endregion

        #region dispose

        protected override void Dispose(bool disposing)
        {
            // Runs before the components and base controls are disposed, so the video and PTZ
            // registrations are torn down while the child controls still exist.
            this.BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds a scrollable host for the PTZ controller and a borderless panel holding a
        /// single-layout LiveView with paging turned off; the setter's StartVideoInSpecifiedTile
        /// call targets tile (1,1) of this view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageToolPTZ));
            this.ptzController1 = new PTZController();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.liveView1 = new LiveView();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ptzController1
            // 
            this.ptzController1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ptzController1, "ptzController1");
            this.ptzController1.Name = "ptzController1";
            this.ptzController1.SizeChanged += new System.EventHandler(this.ptzController1_SizeChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.liveView1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // liveView1
            // 
            this.liveView1.AllowDrag = true;
            this.liveView1.AllowPaging = false;
            this.liveView1.AllowStretching = true;
            this.liveView1.BaseSize = 1;
            this.liveView1.CameraMenuTranslucentOpacity = 0.4000000059604645D;
            this.liveView1.CurrentPage = 1;
            this.liveView1.HiddenBackgroundImage = VideoManagerBackgroundImage.None;
            this.liveView1.LayoutString = "1;";
            resources.ApplyResources(this.liveView1, "liveView1");
            this.liveView1.Name = "liveView1";
            this.liveView1.NormalBackgroundImage = VideoManagerBackgroundImage.None;
            this.liveView1.NoSignalBackgroundImage = VideoManagerBackgroundImage.None;
            this.liveView1.PopupHandler = null;
            this.liveView1.PTZKeyMapEnabled = true;
            this.liveView1.SelectionColor = System.Drawing.Color.Transparent;
            this.liveView1.TileKeyMapEnabled = true;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.ptzController1);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // PageToolPTZ
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "PageToolPTZ";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
