/*
 * Shows right-click menus for the system tree while the search module's status page is active, and
 * turns menu picks into open or close commands for cameras. DisplayContextMenu checks the node's
 * type, stores the node and shows either the single-camera menu or the shared group menu. Before
 * showing, it enables the stop items from the cameras already assigned to the active page's
 * display control. The click handlers later read the stored node, so a pick acts on the node from
 * the last DisplayContextMenu call that passed its checks. Opened and Closed handlers keep
 * MenuVisible in step with whichever menu is on screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Commands;
using System.ComponentModel;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;

namespace Teldalia.Client.Search
{
    /// <summary>
    /// Derives from Form so the designer can build both ContextMenuStrip components into the
    /// components container, which Dispose releases.
    /// </summary>
    public class SystemTreePopupHandler : System.Windows.Forms.Form, ITreePopupHandler
    {
        /// <summary>
        /// Node the current menu was opened for; set before the menu shows so the click handlers
        /// can read it, and not cleared when the menu closes.
        /// </summary>
        private ITeldaliaTreeNode selectedTreeNode;
        private PmodSearch pmodSearch;
        /// <summary>
        /// True between a menu's Opened and Closed events; both menus share this one flag.
        /// </summary>
        private bool menuVisible;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip menuCamera;
        private System.Windows.Forms.ToolStripMenuItem miStartSearch;
        private System.Windows.Forms.ContextMenuStrip menuParentDevice;
        private System.Windows.Forms.ToolStripMenuItem miStartGroupSearch;
        private System.Windows.Forms.ToolStripMenuItem miAddCustomGroup;
        private System.Windows.Forms.ToolStripMenuItem miStopSearch;
        private System.Windows.Forms.ToolStripMenuItem miStopGroupSearch;
        private System.Windows.Forms.ToolStripMenuItem miProximityCameras;

        /// <summary>
        /// Registers with the container but leaves the presentation model null; the accessors below
        /// cast and dereference that model.
        /// </summary>
        public SystemTreePopupHandler(IContainer container)
            : this(container, null)
        {
        }

        /// <summary>
        /// Builds a handler that belongs to no container, so the caller owns its disposal.
        /// </summary>
        public SystemTreePopupHandler(PmodSearch model) : this(null, model)
        {
        }

        /// <summary>
        /// Joining the container first means the container disposes this handler along with its
        /// other components; the menus are then built before the model is stored.
        /// </summary>
        public SystemTreePopupHandler(IContainer container, PmodSearch model)
        {
            if (container != null)
            {
                container.Add(this);
            }

            InitializeComponent();

            this.PresentationModel = model;
        }

        private PmodSearch PresentationModel
        {
            get { return this.pmodSearch; }
            set { this.pmodSearch = value; }
        }

		/// <summary>
		/// Each accessor casts the search model to ClientModulePresentationBase; a model of another
		/// type makes the cast throw InvalidCastException.
		/// </summary>
		private DataModel DataModel 
		{
			get
			{
                return ((ClientModulePresentationBase)this.PresentationModel).DataModel;
			}
		}
		
		private ICommandsModel CommandsModel
		{
			get
			{
                return ((ClientModulePresentationBase)this.PresentationModel).CommandsModel;
			}
		}

		/// <summary>
		/// Asks the model's connection for the session ID on every read instead of caching it.
		/// </summary>
		private string CurrentSession
		{
			get
			{
				return ((ClientModulePresentationBase)this.PresentationModel).Connection.GetSessionID();
			}
		}

		private User CurrentUser
		{
			get
			{
				return ((ClientModulePresentationBase)this.PresentationModel).Connection.User;
			}
		}

        /// <summary>
        /// Tree the current menu was requested from, recorded by DisplayContextMenu before any menu
        /// shows.
        /// </summary>
        protected TeldaliaTreeList TreeControl { get; set; }

        /// <summary>
        /// Reports the flag kept by the Opened and Closed handlers of both menus.
        /// </summary>
        public bool MenuVisible
        {
            get
            {
                return this.menuVisible;
            }
        }

		/// <summary>
		/// Gives the start items of both menus the camera icon and the stop items the sequence-stop
		/// icon.
		/// </summary>
		private void InitializeMenuControlImage()
		{
            this.miStartSearch.Image = SharedResourcesEx.GetImage(SharedIcon.Camera);
            this.miStopSearch.Image = SharedResourcesEx.GetImage(SharedIcon.SequenceStop);

            this.miStartGroupSearch.Image = SharedResourcesEx.GetImage(SharedIcon.Camera);
            this.miStopGroupSearch.Image = SharedResourcesEx.GetImage(SharedIcon.SequenceStop);

            this.miProximityCameras.Image = SharedResourcesEx.GetImage(SharedIcon.Proximity);
		}

        /// <summary>
        /// Depth-first search that returns true as soon as it finds an enabled analog or IP camera
        /// at this node or below. A disabled camera node still has its children searched. For
        /// example, a DVR whose only camera is disabled yields false, so no menu appears for it.
        /// </summary>
        private bool HasCameras(ITeldaliaTreeNode treeNode)
        {
            if ((treeNode.GetNodeType() == TeldaliaNodeType.AnalogCamera) || 
                (treeNode.GetNodeType() == TeldaliaNodeType.IPCamera))
            {
                Device device = treeNode as Device;
                if (device.Enabled)
                {
                    return true;
                }
            }

            // A null ChildNodes ends this branch of the search.
            if (treeNode.ChildNodes != null)
            {
                foreach (ITeldaliaTreeNode childNode in treeNode.ChildNodes)
                {
                    if (this.HasCameras(childNode))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Both items are reset on every show because the menu items are reused. Stop is enabled
        /// only when the display control already has this device assigned. The proximity item is
        /// visible only when the camera has proximity cameras.
        /// </summary>
        private void ShowCameraContextMenu(Device device, System.Drawing.Point location, IDisplayControl displayControl)
        {
            this.miStopSearch.Enabled = displayControl.IsAssignedDevice(device.ID);
            this.miProximityCameras.Visible = device.Camera.HasProximityCameras;

            this.menuCamera.Show(location);
        }

        /// <summary>
        /// Stop group is enabled when at least one displayed camera belongs to a device whose
        /// ParentDeviceID equals this device's ID; the loop stops at the first match. Cameras with
        /// no Device are skipped. Start group is left enabled in every case.
        /// </summary>
        private void ShowParentDeviceContextMenu(Device device, System.Drawing.Point location, IDisplayControl displayControl)
        {
            bool bAreCamerasConnected = false;
            SortedBindingList<Camera> aryAssignedCameras = displayControl.GetAllAssignedCameras();
            foreach (Camera camera in aryAssignedCameras)
            {
                if (camera.Device != null && 
                    camera.Device.ParentDeviceID == device.ID) 
                {
                    bAreCamerasConnected = true;
                    break;
                }
            }

            this.miStopGroupSearch.Enabled = bAreCamerasConnected;

            this.menuParentDevice.Show(location);
        }

        /// <summary>
        /// Runs the same scan matched on CustomGroupID and reuses the parent-device menu. Group
        /// start and stop therefore share click handlers, which branch on the stored node's type.
        /// </summary>
        private void ShowCustomGroupContextMenu(CustomGroup customGroup, System.Drawing.Point location, IDisplayControl displayControl)
        {
            bool bAreCamerasConnected = false;
            SortedBindingList<Camera> aryAssignedCameras = displayControl.GetAllAssignedCameras();
            foreach (Camera camera in aryAssignedCameras)
            {
                if (camera.Device != null &&
                    camera.Device.CustomGroupID == customGroup.ID)
                {
                    bAreCamerasConnected = true;
                    break;
                }
            }

            this.miStopGroupSearch.Enabled = bAreCamerasConnected;

            this.menuParentDevice.Show(location);
        }

        /// <summary>
        /// Matches cameras on the storage server's ID, read through server.StorageServer, and also
        /// reuses the parent-device menu.
        /// </summary>
        private void ShowServerContextMenu(Server server, System.Drawing.Point location, IDisplayControl displayControl)
        {
            bool bAreCamerasConnected = false;
            SortedBindingList<Camera> aryAssignedCameras = displayControl.GetAllAssignedCameras();
            foreach (Camera camera in aryAssignedCameras)
            {
                if ((camera.Device != null) && 
                    (camera.Device.StorageServerID == server.StorageServer.ID))
                {
                    bAreCamerasConnected = true;
                    break;
                }
            }

            this.miStopGroupSearch.Enabled = bAreCamerasConnected;

            this.menuParentDevice.Show(location);
        }

        /// <summary>
        /// Returns false when the control, the commands model or the node is missing, or when the
        /// active search page is not the status page. Otherwise it returns true, even when the node
        /// type, a disabled node or a node with no cameras leaves no menu shown.
        /// </summary>
        public bool DisplayContextMenu(TeldaliaTreeList control, ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, System.Drawing.Point location)
        {
            if (control == null || this.CommandsModel == null || treeNode == null)
            {
                return false;
            }

            if (this.PresentationModel.ActiveSearchPageType != SearchPageType.Status)
            {
                // Only show context menu when in player page
                return false;
            }

            // Stored before the switch because the click handlers run only after the menu shows,
            // and they must act on this node.
            this.TreeControl = control;
            // The active page's display control decides which stop items are enabled.
            IDisplayControl displayCtrl = this.PresentationModel.ActiveSearchPage.DisplayControl;
            this.selectedTreeNode = treeNode;
            switch (treeNode.GetNodeType())
            {
                case TeldaliaNodeType.AnalogCamera:
                case TeldaliaNodeType.IPCamera:
                    Device device = treeNode as Device;
                    this.ShowCameraContextMenu(device, location, displayCtrl);
                    break;
                case TeldaliaNodeType.DVR:
                case TeldaliaNodeType.VideoServer:
                    // A disabled DVR or video server gets no menu. A node of this type that is not
                    // a Device skips this check and goes on to HasCameras.
                    if ((treeNode is Device) && !(treeNode as Device).Enabled)
                    {
                        break;
                    }
                    if (this.HasCameras(treeNode))
                    {
                        this.ShowParentDeviceContextMenu(treeNode as Device, location, displayCtrl);
                    }
                    break;
                case TeldaliaNodeType.StorageServer:
                    // A disabled storage server gets no menu; otherwise it needs an enabled camera
                    // somewhere below it.
                    if ((treeNode is Server) && !(treeNode as Server).Enabled)
                    {
                        break;
                    }
                    if (this.HasCameras(treeNode))
                    {
                        this.ShowServerContextMenu(treeNode as Server, location, displayCtrl);
                    }
                    break;
                // Custom groups have no enabled check here; they need only an enabled camera below
                // them.
                case TeldaliaNodeType.CustomGroup:
                    if (this.HasCameras(treeNode))
                    {
                        this.ShowCustomGroupContextMenu(treeNode as CustomGroup, location, displayCtrl);
                    }
                    break;
                // Other node types show no menu but still return true.
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Maps the tree control node to its bound record. A record that is not an
        /// ITeldaliaTreeNode becomes null, and the other overload then returns false.
        /// </summary>
        public bool DisplayContextMenu(TeldaliaTreeList control, TreeListNode node, System.Drawing.Point location)
        {
            if (control == null || node == null)
            {
                return false;
            }

            ITeldaliaTreeNode treeNode = control.GetDataRecordByNode(node) as ITeldaliaTreeNode;
            ITeldaliaTreeNode parentNode = control.GetDataRecordByNode(node.ParentNode) as ITeldaliaTreeNode;
            return this.DisplayContextMenu(control, treeNode, parentNode, location);
        }

        #region Command Processing
        #region Camera Context Menu Event Handler

        private void miStartSearch_Click(object sender, EventArgs e)
        {
            // Passes the stored tree node itself as the command argument.
            this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchOpenDevices, this.selectedTreeNode);
        }

        private void miStopSearch_Click(object sender, EventArgs e)
        {
            // Closes only the stored node, the same device whose assignment enabled this item.
            this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchCloseDevice, this.selectedTreeNode);
        }

        /// <summary>
        /// Opens the selected camera together with its proximity cameras in one command. The
        /// selected camera is added first, and proximity entries whose RelatedCamera is null are
        /// dropped. For example, a camera with three proximity entries, one of them unresolved,
        /// sends a list of three cameras.
        /// </summary>
        private void miProximityCameras_Click(object sender, EventArgs e)
        {
            Device selectedDevice = this.selectedTreeNode as Device;
            if (selectedDevice == null || selectedDevice.Camera == null)
            {
                return;
            }

            // Play proximity cameras
            SortedBindingList<Camera> lstCameras = new SortedBindingList<Camera>();
            lstCameras.Add(selectedDevice.Camera);
            foreach (ProximityCamera proximityCamera in selectedDevice.Camera.ProximityCameras)
            {
                if (proximityCamera.RelatedCamera != null)
                {
                    lstCameras.Add(proximityCamera.RelatedCamera);
                }
            }

            this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchOpenDevices, lstCameras);
        }

        #endregion

        #region Parent Device Context Menu Event Handler

        /// <summary>
        /// Chooses the camera set by node type: a storage server's Cameras, every camera of a
        /// custom group, or a device's Children. The cases must cover the node types
        /// DisplayContextMenu sends to the parent-device menu.
        /// </summary>
        private void miStartGroupSearch_Click(object sender, EventArgs e)
        {
            switch (this.selectedTreeNode.GetNodeType())
            {
                case TeldaliaNodeType.StorageServer:

                    Server server = this.selectedTreeNode as Server;
                    this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchOpenDevices, server.StorageServer.Cameras);
                    break;

                case TeldaliaNodeType.CustomGroup:

                    CustomGroup customGroup = this.selectedTreeNode as CustomGroup;
                    this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchOpenDevices, customGroup.GetAllCameras());
                    break;

                default:
                    // The default case covers DVR and video server nodes, the remaining types that
                    // reach this menu.
                    Device parentDevice = this.selectedTreeNode as Device;
                    this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchOpenDevices, parentDevice.Children);
                    break;
            }
        }

        /// <summary>
        /// Mirrors the start handler with the close command, so the two switches must be changed
        /// together.
        /// </summary>
        private void miStopGroupSearch_Click(object sender, EventArgs e)
        {
            switch (this.selectedTreeNode.GetNodeType())
            {
                case TeldaliaNodeType.StorageServer:

                    Server server = this.selectedTreeNode as Server;
                    this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchCloseDevice, server.StorageServer.Cameras);
                    break;

                case TeldaliaNodeType.CustomGroup:

                    CustomGroup customGroup = this.selectedTreeNode as CustomGroup;
                    this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchCloseDevice, customGroup.GetAllCameras());
                    break;

                default:
                    Device parentDevice = this.selectedTreeNode as Device;
                    this.CommandsModel.ExecuteCommand(this, CommandEnum.SearchCloseDevice, parentDevice.Children);
                    break;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Both menus set and clear the same flag, so MenuVisible reflects whichever one is open.
        /// </summary>
        private void menuCamera_Opened(object sender, EventArgs e)
        {
            this.menuVisible = true;
        }

        private void menuCamera_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.menuVisible = false;
        }

        private void menuParentDevice_Opened(object sender, EventArgs e)
        {
            this.menuVisible = true;
        }

        private void menuParentDevice_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            this.menuVisible = false;
        }

        /// <summary>
        /// Disposing the components container also releases the two context menus, before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads text and layout for both menus and the form from the resource file and attaches
        /// the click, Opened and Closed handlers. Layout stays suspended while items are added and
        /// is resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemTreePopupHandler));
            this.menuCamera = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miStartSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.miStopSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.miProximityCameras = new System.Windows.Forms.ToolStripMenuItem();
            this.menuParentDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miStartGroupSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.miStopGroupSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.miAddCustomGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCamera.SuspendLayout();
            this.menuParentDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuCamera
            // 
            resources.ApplyResources(this.menuCamera, "menuCamera");
            this.menuCamera.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.miStartSearch,
                this.miStopSearch,
                this.miProximityCameras});
            this.menuCamera.Name = "menuDevice";
            this.menuCamera.Opened += new System.EventHandler(this.menuCamera_Opened);
            this.menuCamera.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.menuCamera_Closed);
            // 
            // miStartSearch
            // 
            this.miStartSearch.Name = "miStartSearch";
            resources.ApplyResources(this.miStartSearch, "miStartSearch");
            this.miStartSearch.Click += new System.EventHandler(this.miStartSearch_Click);
            // 
            // miStopSearch
            // 
            this.miStopSearch.Name = "miStopSearch";
            resources.ApplyResources(this.miStopSearch, "miStopSearch");
            this.miStopSearch.Click += new System.EventHandler(this.miStopSearch_Click);
            // 
            // miProximityCameras
            // 
            this.miProximityCameras.Name = "miProximityCameras";
            resources.ApplyResources(this.miProximityCameras, "miProximityCameras");
            this.miProximityCameras.Click += new System.EventHandler(this.miProximityCameras_Click);
            // 
            // menuParentDevice
            // 
            resources.ApplyResources(this.menuParentDevice, "menuParentDevice");
            this.menuParentDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.miStartGroupSearch,
                this.miStopGroupSearch});
            this.menuParentDevice.Name = "menuVideoServer";
            this.menuParentDevice.Opened += new System.EventHandler(this.menuParentDevice_Opened);
            this.menuParentDevice.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.menuParentDevice_Closed);
            // 
            // miStartGroupSearch
            // 
            this.miStartGroupSearch.Name = "miStartGroupSearch";
            resources.ApplyResources(this.miStartGroupSearch, "miStartGroupSearch");
            this.miStartGroupSearch.Click += new System.EventHandler(this.miStartGroupSearch_Click);
            // 
            // miStopGroupSearch
            // 
            this.miStopGroupSearch.Name = "miStopGroupSearch";
            resources.ApplyResources(this.miStopGroupSearch, "miStopGroupSearch");
            this.miStopGroupSearch.Click += new System.EventHandler(this.miStopGroupSearch_Click);
            // 
            // miAddCustomGroup
            // 
            this.miAddCustomGroup.Name = "miAddCustomGroup";
            resources.ApplyResources(this.miAddCustomGroup, "miAddCustomGroup");
            // 
            // SystemTreePopupHandler
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SystemTreePopupHandler";
            this.menuCamera.ResumeLayout(false);
            this.menuParentDevice.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
