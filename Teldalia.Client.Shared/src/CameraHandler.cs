using System;
using System.Collections.Generic;


using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Controls.DisplayControl;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// This class tracks one active camera and display and routes PTZ and digital-zoom commands
    /// from registered controls to the VideoManager.
    /// </summary>
    public class CameraHandler : ICameraHandler
    {
        private IBranelorEventService eventService;
        private VideoManager videoManager;

        private Camera activeCamera;
        /// <summary>
        /// A value of 0 means no display; hotspot updates run only for IDs above 0.
        /// </summary>
        private int activeDisplayID = 0;

        public event EventHandler ActiveCameraChanged;
        protected void OnActiveCameraChanged()
        {
            if (ActiveCameraChanged == null)
            {
                return;
            }
            ActiveCameraChanged.Invoke(this, EventArgs.Empty);
        }

        private List<IPTZControl> ptzControllers = new List<IPTZControl>();
        private List<IHotspotControl> hotspotControllers = new List<IHotspotControl>();
        private List<IDisplayControl> displayControls = new List<IDisplayControl>();

        /// <summary>
        /// Constructor
        /// </summary>
        public CameraHandler(IBranelorEventService _eventService, VideoManager _videoManager)
        {
            eventService = _eventService;
            videoManager = _videoManager;
        }

        /// <summary>
        /// Get active camera
        /// </summary>
        public Camera ActiveCamera
        {
            get { return this.activeCamera; }
        }

        /// <summary>
        /// EventService
        /// </summary>
        public IBranelorEventService EventService
        {
            get { return eventService; }
            set { eventService = value; }
        }

        /// <summary>
        /// Will set the active camera to the assigned camera of the tile binding
        /// </summary>
        /// <param name="tb"></param>
        public void SetActiveCameraTile(TileBinding tb)
        {
            if (tb != null && tb.TileAssignment != null && tb.TileAssignment.HasAssignment)
            {
                SetActiveDisplayCamera(tb.TileAssignment.Camera, tb.DisplayID);
            }
            else
            {
                // A null binding selects no camera on display 0.
                int display_id = 0;
                if (tb != null)
                {
                    display_id = tb.DisplayID;
                }
                SetActiveDisplayCamera(null, display_id);
            }
        }

        /// <summary>
        /// Sets the active camera and notifies all controlling objects
        /// </summary>
        /// <param name="camera"></param>
        public void SetActiveDisplayCamera(Camera camera, int displayID)
        {
            // nothing to do
            if (this.activeCamera == camera && this.activeDisplayID == displayID)
            {
                return;
            }

            // notify Hotspot
            if (activeDisplayID > 0)
            {
                foreach (IHotspotControl hotspot in hotspotControllers)
                {
                    hotspot.ClearHotspot();
                }
            }

            // With display 0 the hotspots stay cleared.
            if (displayID > 0)
            {
                foreach (IHotspotControl hotspot in hotspotControllers)
                {
                    hotspot.SetActiveDisplay(displayID, camera);
                }
            }

            // State is stored before the event is raised so handlers read the new ActiveCamera.
            this.activeCamera = camera;
            this.activeDisplayID = displayID;

            OnActiveCameraChanged();
        }

        /// <summary>
        /// register display controls to be observed for camera changes
        /// </summary>
        /// <param name="displayControl"></param>
        public void RegisterDisplayControl(IDisplayControl displayControl)
        {
            // do nothing if this control is already registered
            if (displayControls.Contains(displayControl))
            {
                return;
            }

            // register control
            displayControl.SelectedTileChanged += new TileChangeHandler(displayControl_TileSelected);
            displayControl.ChannelAssignmentChanged += new AssignmentChangedEventHandler(displayControl_ChannelAssignmentChanged);
            this.displayControls.Add(displayControl);
        }

        /// <summary>
        /// Remove registration for display controls
        /// </summary>
        /// <param name="displayControl"></param>
        public void UnregisterDisplayControl(IDisplayControl displayControl)
        {
            // nothing to do
            if (!this.displayControls.Contains(displayControl))
            {
                return;
            }

            // unregistrate
            this.displayControls.Remove(displayControl);
            displayControl.SelectedTileChanged -= new TileChangeHandler(displayControl_TileSelected);
            displayControl.ChannelAssignmentChanged -= new AssignmentChangedEventHandler(displayControl_ChannelAssignmentChanged);
        }

        /// <summary>
        /// Reacts on selecting of new display tile.
        /// Selects the tile as active and clears selections in other display controls, which may be open.
        /// </summary>
        /// <param name="displayControl">
        /// Display control where new tile is selected
        /// </param>
        /// <param name="tileBinding">
        /// New selected tile binding
        /// </param>
        private void displayControl_TileSelected(IDisplayControl displayControl, TileBinding tileBinding)
        {
            // unselect selected tiles in other display controls
            foreach (IDisplayControl otherControl in this.displayControls)
            {
                if (otherControl != displayControl)
                {
                    otherControl.SelectedTileChanged -= new TileChangeHandler(displayControl_TileSelected);
                    otherControl.SelectedTile = null;
                    otherControl.SelectedTileChanged += new TileChangeHandler(displayControl_TileSelected);
                }
            }

            SetActiveCameraTile(tileBinding);
        }

        /// <summary>
        /// Reacts on changes of settings in display channel.
        /// </summary>
        /// <param name="sender">Object that sent event</param>
        /// <param name="e">Event related parameters</param>
        private void displayControl_ChannelAssignmentChanged(object sender, AssignmentChangedEventArgs e)
        {
            // Precondition: sender is an IDisplayControl. For any other sender the cast yields
            // null.
            IDisplayControl displayControl = sender as IDisplayControl;
            SetActiveCameraTile(displayControl.SelectedTile);
        }

        /// <summary>
        /// register PTZControl to be observed for camera changes
        /// </summary>
        /// <param name="ptz"></param>
        public void RegisterPTZControl(IPTZControl ptz)
        {
            // There is no duplicate check: registering the same control twice attaches the
            // handlers twice, and each command then runs twice.
            ptz.PTZCommandFired += new PTZCommandHandler(ptz_PTZCommandFired);
            ptz.PTZCommandAbsoluteMoveFired += new PTZCommandAbsoluseMoveHandler(ptz_PTZCommandAbsoluteMoveFired);
            ptzControllers.Add(ptz);
        }

        /// <summary>
        /// Remove registration for PTZControl
        /// </summary>
        /// <param name="ptz"></param>
        public void UnregisterPTZControl(IPTZControl ptz)
        {
            if (!ptzControllers.Contains(ptz))
            {
                return;
            }

            ptz.PTZCommandFired -= new PTZCommandHandler(ptz_PTZCommandFired);
            ptz.PTZCommandAbsoluteMoveFired -= new PTZCommandAbsoluseMoveHandler(ptz_PTZCommandAbsoluteMoveFired);
            ptzControllers.Remove(ptz);
        }

        /// <summary>
        /// Recieve command from the PTZ controller. Execute selected command on active camera.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="args"></param>
        private void ptz_PTZCommandFired(PTZCommand command, params object[] args)
        {
            // Commands that arrive while no camera is active are dropped.
            if (this.activeCamera == null)
            {
                return;
            }

            this.videoManager.ExecutePTZCommand(this.activeCamera.DeviceID, command, args);
        }

        private void ptz_PTZCommandAbsoluteMoveFired(int panPos, int tiltPos, int zoomPos, int focusPos)
        {
            if (this.activeCamera == null)
            {
                return;
            }

            this.videoManager.ExecutePTZAbsoluteMoveTo(this.activeCamera.DeviceID, panPos, tiltPos, zoomPos, focusPos);
        }

        /// <summary>
        /// register HotspotControl to be observed for channel changes
        /// </summary>
        /// <param name="hotspot"></param>
        public void RegisterHotspotControl(IHotspotControl hotspot)
        {
            hotspot.HotspotCommandFired += new HotspotCommandHandler(hotspot_HotspotCommandFired);
            hotspotControllers.Add(hotspot);
        }

        /// <summary>
        /// Remove registration for HotspotControl
        /// </summary>
        /// <param name="hotspot"></param>
        public void UnregisterHotspotControl(IHotspotControl hotspot)
        {
            if (hotspotControllers.Contains(hotspot))
            {
                hotspot.HotspotCommandFired -= new HotspotCommandHandler(hotspot_HotspotCommandFired);
                hotspotControllers.Remove(hotspot);
                // Zoom is reset on the display ID that the hotspot reports before ClearHotspot
                // runs.
                videoManager.ResetDigitalZoom(hotspot.GetActiveDisplayID());
                hotspot.ClearHotspot();
            }
        }

        /// <summary>
        /// This returns true when any registered hotspot reports the display, including the
        /// caller's own.
        /// </summary>
        public bool IsExistAnotherHotspot(int displayID)
        {
            foreach (IHotspotControl hotspot in hotspotControllers)
            {
                if (hotspot.GetActiveDisplayID() == displayID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Recieve command from the Hotspot controller. Execute selected command on active camera.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="zoomPercent"></param>
        /// <param name="centerX"></param>
        /// <param name="centerY"></param>
        private void hotspot_HotspotCommandFired(HotspotCommand command, int zoomPercent, int centerX, int centerY)
        {
            _ = videoManager.LocalDisplayService;
            // Zoom commands always target activeDisplayID and are ignored while no camera is
            // active.
            if (activeCamera != null)
            {
                switch (command)
                {
                    case HotspotCommand.SetHotspotZoom:
                        videoManager.SetDigitalZoom(activeDisplayID, zoomPercent, centerX, centerY);
                        break;

                    case HotspotCommand.ResetZoom:
                        videoManager.ResetDigitalZoom(activeDisplayID);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Change hotspot display
        /// </summary>
        /// <param name="srcDisplayID"></param>
        /// <param name="dstDisplayID"></param>
        private void ChangeDigitalZoomTo(int srcDisplayID, int dstDisplayID)
        {
            videoManager.ChangeDigitalZoomTo(srcDisplayID, dstDisplayID);
            activeDisplayID = dstDisplayID;
        }
    }
}
