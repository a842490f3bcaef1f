/*
 * A dockable page that pairs a hotspot view with a PTZ control panel and keeps the PTZ panel bound
 * to whichever camera the live viewer's camera handler reports as active. LoadData attaches the
 * page to a live viewer model, subscribes to active-camera changes and registers the hotspot with
 * that handler. Every camera change flows through the ActiveCamera setter, which releases a manual
 * PTZ lock this session holds on the outgoing camera and then reloads the PTZ controller. The
 * parent form is located on dock changes so the hotspot can be cleared when that form closes, and
 * disposal undoes both subscriptions.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

#endregion

namespace Teldalia.Client.LiveViewer
{
    #region Class Definitions

    public class HotspotDockPanel : TeldaliaPageBase
    {
        #region Constructors

        public HotspotDockPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        #endregion

        #region Public Properties

        public IHotspotControl HotspotControl
        {
            get { return hotspotControl1; }
        }

        public IPTZControl PtzControl
        {
            get { return ptzController1; }
        }

        #endregion

        #region Protected Properties

        protected PmodLiveViewer LiveViewerModel { get; set; }

        /// <summary>
        /// These pass-through properties dereference LiveViewerModel without a null check, so they
        /// are only usable after LoadData has stored a model.
        /// </summary>
        protected DataModel DataModel
        {
            get { return LiveViewerModel.DataModel; }
        }

        protected VideoManager VideoManager
        {
            get { return LiveViewerModel.VideoManager; }
        }

        protected User CurrentUser
        {
            get { return LiveViewerModel.Connection.User; }
        }

        protected string CurrentSessionID
        {
            get { return LiveViewerModel.Connection.GetSessionID(); }
        }

        protected SortedBindingList<CameraItem> CameraItems
        {
            get { return DataModel.CameraItems; }
        }

        protected Camera ActiveCamera
        {
            get { return activeCamera; }
            set
            {
                // Assigning the same camera returns early, so no unlock command is sent and the
                // controller is not reloaded.
                if (activeCamera == value)
                    return;

                if (activeCamera != null)
                {
                    // The unlock is sent only when this session owns the PTZ session and the lock
                    // is manual. It sends Lock with false for the outgoing camera, so a lock this
                    // session took is not left on a camera the panel no longer drives.
                    if (activeCamera.PtzActiveSessionID == CurrentSessionID &&
                        activeCamera.PtzIsManualLock)
                    {
                            VideoManager.ExecutePTZCommand(
                                activeCamera.DeviceID,
                                Teldalia.Client.Shared.Interfaces.PTZCommand.Lock,
                                false);
                    }
                }

                activeCamera = value;

                // The controller is loaded with null when there is no camera or the user lacks
                // Device_PTZControl on that device. The command interval from system settings is
                // passed on every reload.
                if (activeCamera != null &&
                    CurrentUser.HasDevicePermission(PermissionsEnum.Device_PTZControl, activeCamera.DeviceID))
                    ptzController1.LoadData(LiveViewerModel.Connection, activeCamera, DataModel.SystemSettings.PTZCommandInterval);
                else
                    ptzController1.LoadData(LiveViewerModel.Connection, null, DataModel.SystemSettings.PTZCommandInterval);
            }
        }

        #endregion

        #region Private Properties

        #endregion

        #region Private Members

        private Camera activeCamera;
        private Form parentForm;

        #endregion

        /// <summary>
        /// Setting ActiveCamera to null goes through the setter, so a held manual lock is released
        /// before the handler is unhooked. The guard skips this when LoadData never ran, because
        /// VideoManager would dereference a null model.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            if (parentForm != null)
            {
                parentForm.FormClosing -= parentForm_FormClosing;
            }

            if (LiveViewerModel != null && VideoManager != null)
            {
                ActiveCamera = null;
                VideoManager.LiveCameraHandler.ActiveCameraChanged -= LiveCameraHandler_ActiveCameraChanged;
            }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);

            // FindForm returns null until the page sits inside a form, so each dock change retries
            // until a form is found. After that the handler is attached only once.
            if (parentForm == null)
            {
                this.parentForm = this.FindForm();

                if (parentForm != null)
                {
                    parentForm.FormClosing += parentForm_FormClosing;
                }
            }
        }

        #region Public Methods


        public void LoadData(PmodLiveViewer pmod)
        {
            // Only the first call stores the model, sets PTZ visibility, subscribes to
            // ActiveCameraChanged and joins the hotspot; later calls just resync the active camera.
            // A different model passed later is ignored.
            if (LiveViewerModel == null)
            {
                LiveViewerModel = pmod;
                ptzController1.Visible = pmod.DataModel.SystemSettings.Live_ShowHotSpotPtz;

                VideoManager.LiveCameraHandler.ActiveCameraChanged += LiveCameraHandler_ActiveCameraChanged;

                // The live camera handler hands the hotspot the camera of each tile selected.
                hotspotControl1.InitializeControl(pmod.Connection, HotspotMode.Live, -1);
                VideoManager.LiveCameraHandler.RegisterHotspotControl(hotspotControl1);
            }

            // This runs on every call, so a repeated LoadData picks up the handler's current
            // camera. The setter ignores it if the camera is unchanged.
            ActiveCamera = VideoManager.LiveCameraHandler.ActiveCamera;
        }

        #endregion

        #region Events

        private void ptzController1_SizeChanged(object sender, EventArgs e)
        {
        }

        private void LiveCameraHandler_ActiveCameraChanged(object sender, EventArgs e)
        {
            // Reads the camera back from the handler rather than from the event arguments.
            ActiveCamera = VideoManager.LiveCameraHandler.ActiveCamera;
        }

        private void navBarControl1_CustomDrawGroupCaption(object sender, DevExpress.XtraNavBar.ViewInfo.CustomDrawNavBarElementEventArgs e)
        {
            try
            {
                // Clearing ButtonBounds hides the group caption buttons. Any exception is logged
                // instead of escaping from the paint callback.
                DevExpress.XtraNavBar.ViewInfo.NavGroupInfoArgs info = e.ObjectInfo as DevExpress.XtraNavBar.ViewInfo.NavGroupInfoArgs;
                info.ButtonBounds = Rectangle.Empty;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
        }

        private void parentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the hotspot when the host form starts closing, which is earlier than this
            // page's disposal.
            hotspotControl1.ClearHotspot();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Cleanup runs before the designer components are disposed, while the controllers it
            // touches still exist.
            if (disposing)
                BeforeDisposeComponents(disposing);

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Window Designer Generated Code

        /// <summary>
        /// The hotspot sits in panelControl1 and the PTZ controller in the scrollable container;
        /// sizes and docking come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HotspotDockPanel));
            this.ptzController1 = new Teldalia.Client.Shared.Controls.PTZControl.PTZController();
            this.hotspotControl1 = new Teldalia.Client.Shared.Controls.HotspotControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ptzController1
            // 
            this.ptzController1.Appearance.Options.UseFont = true;
            this.ptzController1.AutoHideAuxGroup = false;
            this.ptzController1.AutoHideMenuGroup = false;
            this.ptzController1.AutoHidePresetGroup = false;
            this.ptzController1.AutoHideTourGroup = false;
            resources.ApplyResources(this.ptzController1, "ptzController1");
            this.ptzController1.Name = "ptzController1";
            this.ptzController1.ShowMenuGroup = false;
            this.ptzController1.ShowTourGroup = false;
            this.ptzController1.SizeChanged += new System.EventHandler(this.ptzController1_SizeChanged);
            // 
            // hotspotControl1
            // 
            this.hotspotControl1.ActiveTrackerColor = System.Drawing.Color.Yellow;
            this.hotspotControl1.AutoFocusZoomArea = false;
            this.hotspotControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hotspotControl1.InactiveTrackerColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.hotspotControl1, "hotspotControl1");
            this.hotspotControl1.Name = "hotspotControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.hotspotControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.ptzController1);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // HotspotDockPanel
            // 
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "HotspotDockPanel";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Designer Data Members

        private IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private HotspotControl hotspotControl1;
        private PTZController ptzController1;
        private XtraScrollableControl xtraScrollableControl1;

        #endregion
    }

    #endregion
}
