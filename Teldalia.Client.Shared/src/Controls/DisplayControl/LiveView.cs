/*
 * LiveView is a display control for live video. It adds keyboard control through a PTZ key
 * controller and a tile key controller, per-tile pause and resume, an analytics overlay per tile,
 * and opening the cameras under a tree node as a group. Keys go to the PTZ controller first, then
 * the tile controller, then the base control. InitDisplayControl loads both controllers and
 * subscribes to the video manager's stop-all event, and UninitDisplayControl removes that
 * subscription. The list of overlay displays mirrors what was sent to the video manager, so later
 * settings changes can be reapplied to exactly those tiles.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq.Expressions;
using System.Windows.Forms;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using Teldalia.Client.Shared.Controls.KeyMaps;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using MetaRenderFlags = Teldalia.Common.VideoSystem.Types.BasicTypes.MetaRenderFlags;

namespace Teldalia.Client.Shared.Controls.DisplayControl
{
    /// <summary>
    /// Holds a camera, its event type, a yellow pen four units wide, and a blink counter. Each
    /// instance creates its own pen, and the Pen property returns that same object.
    /// </summary>
    class AlarmCamera
    {
        public Camera Camera;
        public EventTypeEnum EventType;

        public Pen Pen { get { return blinkMotionPen; } }
        public int BlinkCount { get { return blinkCount; } set { blinkCount = value; } }

        public Pen blinkMotionPen = new Pen(Color.Yellow, 4);
        private int blinkCount;

        public AlarmCamera(Camera camera, EventTypeEnum eventType)
        {
            Camera = camera;
            EventType = eventType;
        }
    }

    public class LiveView : DisplayControl
    {
        #region Private Fields
        private const double OPACITY_CHANGE = 0.05f;
      
        private bool showCameraMenu = true;

        #endregion

        #region Fields
        private System.Windows.Forms.Timer timerCameraMenu = new System.Windows.Forms.Timer();
        /// <summary>
        /// The tile controller is told its display control here in the constructor. The PTZ
        /// controller only receives this control later, in InitDisplayControl.
        /// </summary>
        private TileKeyController tileKeyController = new TileKeyController();
        private PTZKeyController ptzKeyController = new PTZKeyController();
        #endregion

        #region Constructors
        public LiveView()
        {
            CameraMenuTranslucentOpacity = 0.4f;
            tileKeyController.DisplayControl = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The DefaultValue attribute only informs the designer. The actual value of 0.4 is
        /// assigned in the constructor, and the two must stay equal or the designer will serialize
        /// the value.
        /// </summary>
        [System.ComponentModel.DefaultValue(0.4F)]
        public double CameraMenuTranslucentOpacity { get; set; }

        [System.ComponentModel.DefaultValue(true)]
        public bool ShowCameraMenu { get { return showCameraMenu; } set {
            
            // Only the field is stored. Changing the value causes no repaint or other effect in
            // this class.
            if (showCameraMenu == value)
            { return; }

            showCameraMenu = value;
        }}

        #region KeyMap
        /// <summary>
        /// Passes straight through to the controller, so enabling or disabling takes effect on the
        /// next key without any state kept here.
        /// </summary>
        public bool PTZKeyMapEnabled
        {
            get { return ptzKeyController.Enabled; }
            set { ptzKeyController.Enabled = value; }
        }

        public bool TileKeyMapEnabled
        {
            get { return tileKeyController.Enabled; }
            set { tileKeyController.Enabled = value; }
        }
        #endregion

        #endregion

        #region Protected Method
        /// <summary>
        /// Both arguments are ignored. Every call asks the video manager for a live session.
        /// </summary>
        protected override int OpenStreamSession(int id, bool loadFirstFrameWhenStartVideo)
        {
            return VideoManager.OpenSessionForLive();
        }

        /// <summary>
        /// PTZ comes first, so a key mapped in both controllers is taken by PTZ. Returning true
        /// stops the key from reaching the tile controller and the base control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ptzKeyController.ProcessCmdKey(ref msg, keyData))
            {
                return true;
            }

            if (tileKeyController.ProcessCmdKey (ref msg, keyData))
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // ProcessCmdKey only sees key-down messages, so key-up is forwarded here to both
            // controllers. Their results are ignored, and the message still goes on to the base
            // control.
            if (m.Msg == 257) // WM_KEYUP
            {
                ptzKeyController.ProcessCmdKey(ref m);
                tileKeyController.ProcessCmdKey(ref m);
            }
            return base.ProcessKeyPreview(ref m);
        }

        public override bool InitDisplayControl(Interfaces.IMCSConnecter connection, int sessionID, bool registerCameraHandler, bool loadFirstFameWhenStartVideo)
        {
            // Both controllers are initialized and loaded with the connection before the base
            // control is initialized.
            tileKeyController.Initialize(connection);
            tileKeyController.Load(false);

            ptzKeyController.Initialize(connection, this);
            ptzKeyController.Load(false);

            bool b = base.InitDisplayControl(connection, sessionID, registerCameraHandler, loadFirstFameWhenStartVideo);

            // This handler is removed again in UninitDisplayControl.
            VideoManager.StopAllSourceRequested += VideoManager_StopAllSourceRequested;

            return b;
        }

        public override void UninitDisplayControl()
        {
            // Skips unsubscribing when no video manager exists, so uninitializing does not throw
            // on a null reference.
            if (VideoManager != null)
            {
                VideoManager.StopAllSourceRequested -= VideoManager_StopAllSourceRequested;
            }

            base.UninitDisplayControl();
        }

        #endregion


        #region Public Methods
        public void PauseDisplay()
        {
            PauseDisplay(SelectedTile);
        }

        /// <summary>
        /// Does nothing for a null tile, a tile with no assignment, or a display that is already
        /// paused. OnDisplayPaused is therefore raised only when the state actually changes.
        /// </summary>
        public void PauseDisplay(TileBinding tb)
        {
            if (tb == null || !tb.TileAssignment.HasAssignment)
            {
                return;
            }

            if (VideoManager.IsLiveDisplayPaused(tb.DisplayID))
            {
                return; 
            }

            VideoManager.PauseLiveDisplay(tb.DisplayID);

            OnDisplayPaused(tb);
        }

        public void ResumeDisplay()
        {
            ResumeDisplay(SelectedTile);
        }

        /// <summary>
        /// Mirrors PauseDisplay: OnDisplayResumed is raised only when a paused display is actually
        /// resumed.
        /// </summary>
        public void ResumeDisplay(TileBinding tb)
        {
            if (tb == null || !tb.TileAssignment.HasAssignment)
            {
                return;
            }

            if (!VideoManager.IsLiveDisplayPaused(tb.DisplayID))
            {
                return;
            }

            VideoManager.ResumeLiveDisplay(tb.DisplayID);

            OnDisplayResumed(tb);
        }

        public bool IsVideoPaused()
        {
            return IsVideoPaused(SelectedTile);
        }

        /// <summary>
        /// A null or unassigned tile counts as not paused rather than throwing.
        /// </summary>
        public bool IsVideoPaused(TileBinding tb)
        {
            if (tb == null || !tb.TileAssignment.HasAssignment)
            {
                return false;
            }

            return VideoManager.IsLiveDisplayPaused(tb.DisplayID);
        }
#endregion

        #region Eventhandlers

        /// <summary>
        /// Reacts only for live sessions. It resolves the event's device by ID and stops all of
        /// that device's child cameras. An unknown device ID does nothing.
        /// </summary>
        private void VideoManager_StopAllSourceRequested(object sender, GeneralStreamEventArgs e)
        {
            if (VideoManager == null || DataService == null)
            {
                return;
            }

            if (!VideoManager.IsLiveSession(e.SessionID))
            {
                return;
            }

            Device device = DataService.FindEntityByID<Device>(e.DeviceID);

            if (device == null)
            { return; }

            StopVideo(device.GetChildCameras());
        }


        #endregion
        #region Analytics overlay, camera names, tree groups
        /// <summary>
        /// Display IDs of tiles with the overlay on. The Contains check in EnableMetaRender keeps
        /// each ID at most once, so a single Remove is enough to clear it.
        /// </summary>
        private readonly System.Collections.Generic.List<int> metaRenderDisplays = new System.Collections.Generic.List<int>();

        /// <summary>
        /// Whether the tile draws the analytics overlay (objects, zones) of its camera.
        /// </summary>
        public bool IsMetaRenderEnabled(TileBinding tb)
        {
            return tb != null && metaRenderDisplays.Contains(tb.DisplayID);
        }

        public void EnableMetaRender(TileBinding tb, bool enable)
        {
            EnableMetaRender(tb, enable, MetaRenderFlagsOfSettings());
        }

        // The overlay parts the user's VCA render options show (the target ID always).
        private MetaRenderFlags MetaRenderFlagsOfSettings()
        {
            Teldalia.Common.Data.UserSettingsManager s = DataService.UserSettings;
            // TargetID is always set, and each enabled setting ORs in one more flag. For example,
            // with only zones and speed enabled the result is TargetID | ObjectSpeed | Zone.
            MetaRenderFlags flags = MetaRenderFlags.TargetID;
            if (s.ShowMetaNonAlarmed) flags |= MetaRenderFlags.NoneAlarmedObject;
            if (s.ShowMetaMasking) flags |= MetaRenderFlags.ObjectMasking;
            if (s.ShowMetaHeights) flags |= MetaRenderFlags.ObjectHeight;
            if (s.ShowMetaArea) flags |= MetaRenderFlags.ObjectArea;
            if (s.ShowMetaSpeed) flags |= MetaRenderFlags.ObjectSpeed;
            if (s.ShowMetaClassification) flags |= MetaRenderFlags.ObjectClassification;
            if (s.ShowMetaZones) flags |= MetaRenderFlags.Zone;
            if (s.ShowMetaCounters) flags |= MetaRenderFlags.Counter;
            if (s.ShowMetaColSig) flags |= MetaRenderFlags.ColSig;
            if (s.ShowMetaMultipleColors) flags |= MetaRenderFlags.MultipleColors;
            return flags;
        }

        public void EnableMetaRender(TileBinding tb, bool enable, Teldalia.Common.VideoSystem.Types.BasicTypes.MetaRenderFlags flags)
        {
            if (tb == null)
                return;
            // The video manager is called even when the state does not change. The local list is
            // updated afterwards, so the list only records the last request made.
            VideoManager.EnableMetaRender(tb.DisplayID, enable, flags);
            if (!enable)
                metaRenderDisplays.Remove(tb.DisplayID);
            else if (!metaRenderDisplays.Contains(tb.DisplayID))
                metaRenderDisplays.Add(tb.DisplayID);
        }

        /// <summary>
        /// The tiles that draw the overlay draw it anew with the changed settings.
        /// </summary>
        public void UpdateMetaRender()
        {
            // Only tiles in the list are refreshed. The settings are read again for each tile,
            // which picks up the changed options.
            foreach (TileBinding tb in TileBindings)
                if (IsMetaRenderEnabled(tb))
                    VideoManager.EnableMetaRender(tb.DisplayID, true, MetaRenderFlagsOfSettings());
        }

        /// <summary>
        /// The camera names drawn on the tiles take the changed colour.
        /// </summary>
        public void UpdateCameraNameOSDColor()
        {
            // Invalidating forces each tile to repaint, and the repaint draws the name in the new
            // colour.
            foreach (TileBinding tb in TileBindings)
                tb.Invalidate();
        }

        /// <summary>
        /// The stream time of the device's video in this display.
        /// </summary>
        public VideoInformation GetVideoInformation(Device device)
        {
            // Uses the control's single stream session. The device is dereferenced, so null
            // throws.
            return VideoManager.GetVideoInformation(StreamSessionID, device.ID);
        }

        /// <summary>
        /// The cameras below a tree node (a server's devices and their channels) open as a group.
        /// </summary>
        public void OpenServerGroup(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // AddCamerasOf collects the cameras recursively. The list is then opened as one group.
            Teldalia.Common.Generic.SortedBindingList<Camera> cameras = new Teldalia.Common.Generic.SortedBindingList<Camera>();
            AddCamerasOf(node, cameras);
            OpenCameraGroup(cameras);
        }

        private static void AddCamerasOf(DevExpress.XtraTreeList.Nodes.TreeListNode node, Teldalia.Common.Generic.SortedBindingList<Camera> cameras)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in node.Nodes)
            {
                // Assumes the node's tree is a TeldaliaTreeList, otherwise the cast throws.
                // Records that are not devices, or devices without a camera, are skipped, but
                // their children are still visited.
                Device device = ((Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList)node.TreeList).GetDataRecordByNode(child) as Device;
                if (device != null && device.Camera != null && !cameras.Contains(device.Camera))
                    cameras.Add(device.Camera);
                // Depth-first traversal: a device's camera is added before the cameras of its
                // children, and repeated cameras are skipped by the Contains check.
                AddCamerasOf(child, cameras);
            }
        }
        #endregion

        /// <summary>
        /// Three states for the camera menu: hidden, shown, and shown translucent.
        /// </summary>
        private enum CameraMenuVisibility
        {
            Hide,
            Show,
            Translucent
        }
    }
}
