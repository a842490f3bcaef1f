/*
 * Shows live video and PTZ controls for one camera at a time in the system event monitor, with a
 * navigation bar below. The ActiveCamera setter drives everything: it releases this session's PTZ
 * lock, stops video and possibly the stream source for the old camera, then starts the source and
 * a video tile for the new one and reloads the PTZ controller. OnLoad wires the live view to the
 * model's connection and registers the PTZ controller with the video manager, and
 * BeforeDisposeComponents undoes both after clearing the camera.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Teldalia.Common.Entities;
using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared;
using Teldalia.Common;

using DevExpress.XtraNavBar;
using System.Drawing;
using System.Reflection;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraNavBar.Painter;
using Teldalia.Common.VideoSystem;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls;

namespace Teldalia.Client.SystemEventMonitor.Pages
{
    public partial class PageLiveVideo : TeldaliaPageBase
    {
        #region Private Fields

        private PmodSystemEventMonitor pmodSystemEventMonitor;
        private Camera activeCamera;
        /// <summary>
        /// ID of the network device whose source this page started, or 0 when none is running; it
        /// outlives a camera change so a camera on the same network device reuses the running
        /// source.
        /// </summary>
        private int sourceStartedID;

        #endregion Private Fields

        #region Constructors

        public PageLiveVideo(PmodSystemEventMonitor model)
        {
            pmodSystemEventMonitor = model;
            InitializeComponent();
        }

        #endregion Constructors

        #region Public Properties

        public IPTZControl PtzControl
        {
            get
            {
                return ptzController1;
            }
        }

        #endregion Public Properties

        #region Protected Properties

        protected DataModel DataModel
        {
            get
            {
                return pmodSystemEventMonitor.DataModel;
            }
        }

        protected VideoManager VideoManager
        {
            get
            {
                return pmodSystemEventMonitor.VideoManager;
            }
        }

        protected User CurrentUser
        {
            get
            {
                return pmodSystemEventMonitor.CurrentUser;
            }
        }

        /// <summary>
        /// Read from the connection on every access; the setter compares it with the camera's
        /// PtzActiveSessionID to tell whether this session holds the PTZ lock.
        /// </summary>
        protected string CurrentSessionID
        {
            get
            {
                return pmodSystemEventMonitor.Connection.GetSessionID();
            }
        }

        #endregion Protected Properties

        public Teldalia.Common.Entities.Camera ActiveCamera 
        { 
            get
            {
                return activeCamera;
            }            
            set 
            {
                // Assigning the same reference again returns at once, so re-selecting a camera
                // does not restart its video.
                if (activeCamera == value)
                    return;        
        
                if (activeCamera != null)
                { 
                    // The lock is released only when this session holds a manual lock; a lock held
                    // by another session is left alone.
                    if (activeCamera.PtzActiveSessionID == CurrentSessionID && activeCamera.PtzIsManualLock)
                    {
                        VideoManager.RemoteDeviceService.PanTiltUnlock(0, activeCamera.DeviceID);
                    }
                    liveView1.StopAllVideo();

                    if (sourceStartedID > 0)
                    {
                        // Example: sourceStartedID is 5 and the new camera's network device ID is
                        // also 5, so the source keeps running and the StartSource branch below is
                        // skipped because sourceStartedID is still above zero.
                        if (value == null || sourceStartedID != value.Device.GetNetworkDevice().ID)
                        {
                            VideoManager.StopSource(liveView1.StreamSessionID, sourceStartedID);
                            sourceStartedID = 0;
                        }
                    }
                }

                activeCamera = value;

                if (activeCamera != null)
                {
                    // A source is started here only when none is running and the device reports a
                    // StorageServerID of zero or less; otherwise the tile is started without it.
                    if (sourceStartedID <= 0 && activeCamera.Device.StorageServerID <= 0)
                    {
                        VideoManager.StartSource(liveView1.StreamSessionID, value.Device.GetNetworkDevice(), true);
                        sourceStartedID = value.Device.GetNetworkDevice().ID;
                    }
                    liveView1.StartVideoInNextTile(activeCamera, true);
                    
                    // Without PTZ permission the controller is loaded with a null camera, the same
                    // call used when no camera is selected.
                    if (CurrentUser.HasDevicePermission(PermissionsEnum.Device_PTZControl, activeCamera.DeviceID))
                        ptzController1.LoadData(pmodSystemEventMonitor.Connection, activeCamera, DataModel.SystemSettings.PTZCommandInterval);
                    else
                        ptzController1.LoadData(pmodSystemEventMonitor.Connection, null, DataModel.SystemSettings.PTZCommandInterval);
                }
                else
                    ptzController1.LoadData(pmodSystemEventMonitor.Connection, null, DataModel.SystemSettings.PTZCommandInterval);
            }
        }

        #region Protected Methods

        /// <summary>
        /// Called from Dispose before the designer components are disposed; clearing ActiveCamera
        /// runs the setter's teardown (unlock, stop video, stop source) while liveView1 and the
        /// video manager are still usable.
        /// </summary>
        protected void BeforeDisposeComponents(bool disposing)
        {
            if (ActiveCamera != null)
                ActiveCamera = null;

            liveView1.UninitDisplayControl();
            VideoManager.LiveCameraHandler.UnregisterPTZControl(ptzController1);
        }

        private NavBarViewInfo GetViewInfo(NavBarControl navBar)
        {
            // Reads a non-public NavBarControl field by name through reflection, so it depends on
            // the DevExpress field keeping that name.
            FieldInfo field = typeof(NavBarControl).GetField("viewInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            return field.GetValue(navBar) as NavBarViewInfo;
        }

        private ExplorerBarNavGroupPainter GetGroupPainter(NavBarControl navBar)
        {
            FieldInfo field = typeof(NavBarControl).GetField("groupPainter", BindingFlags.Instance | BindingFlags.NonPublic);
            return field.GetValue(navBar) as ExplorerBarNavGroupPainter;
        }

        #endregion Protected Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Initialised here rather than in the constructor, so the display control is set up
            // only once the page loads; BeforeDisposeComponents holds the matching uninit and
            // unregister calls.
            liveView1.InitDisplayControl(pmodSystemEventMonitor.Connection,true);            
            VideoManager.LiveCameraHandler.RegisterPTZControl(ptzController1);
        }

        private void navBarGroup2_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
        {
        }

        private void navBarControl1_CustomDrawGroupCaption(object sender, CustomDrawNavBarElementEventArgs e)
        {
            NavGroupInfoArgs info = e.ObjectInfo as NavGroupInfoArgs;
            // An empty rectangle leaves the group caption with no area for its button.
            info.ButtonBounds = Rectangle.Empty;
        }

        private void ptzController1_SizeChanged(object sender, EventArgs e)
        {
        }
    }
}
