/*
 * Runs the right-click menus of the live viewer's system tree, which holds devices, servers and
 * custom groups. The Arrange overrides set each menu item's visibility from the selected node, the
 * user's permissions and the live video state. GetPopupMenu then picks the server menu or the
 * device/group menu. The click handlers act on the base class's selectedTreeNode through the
 * VideoManager, presentation-model commands or external processes. deviceResourceManager is loaded
 * in the constructor and its processes are terminated on dispose, and deviceSetupProcess carries
 * the last launched setup tool from one Setup click to the next.
 */
namespace Teldalia.Client.LiveViewer.TreeViewHandlers
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Text;
	using System.Reflection;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	using DevExpress.XtraBars;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;

	using Teldalia.Common.Entities;
	using Teldalia.Common.Client;
	using Teldalia.Common.Data;
	using Teldalia.Common.Generic;
	using Teldalia.Common.VideoSystem;

	using Teldalia.Client.Shared;
	using Teldalia.Client.Shared.Generic;
	using Teldalia.Client.Shared.Controls;
	using Teldalia.Client.Shared.Controls.DisplayControl;
	using Teldalia.Client.Shared.Commands;
	using Teldalia.Client.Shared.Forms;
	using Teldalia.Client.Shared.Pages;
	using Teldalia.Client.PresentationModel;

	public class SystemTreePopupHandler : TreePopupHandlerBase
	{
		#region "Fields"

		/// <summary>
		/// Used only by HasStartedVideo; when it is null, no node counts as having started video,
		/// so the Stop items stay hidden.
		/// </summary>
		private IDisplayControl displayControl;
		/// <summary>
		/// Loaded in the constructor and set to null in BeforeDisposeComponents, so handlers that
		/// use it must not run after disposal.
		/// </summary>
		private DeviceResourceManager deviceResourceManager = new DeviceResourceManager();
		/// <summary>
		/// Setup process launched by bmiSetup_ItemClick; each new Setup click terminates it before
		/// starting another, so at most one is tracked.
		/// </summary>
		private Process deviceSetupProcess;
		/// <summary>
		/// Read only by ArrangeAddMenuItems, to show Add Group in SystemView.
		/// </summary>
		private TeldaliaViewType viewType;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripMenuItem miAddCustomGroup;
		private BarManager barManager1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private PopupMenu deviceGroupPopupMenu;
		private BarButtonItem bmiConnect;
		private BarButtonItem bmiDisconnect;
		private BarButtonItem bmiStartVideo;
		private BarButtonItem bmiStopVideo;
		private BarButtonItem bmiProximityCameras;
		private BarButtonItem bmiReconnect;
		private BarButtonItem bmiKillProcess;
		private BarButtonItem bmiWebSite;
		private BarButtonItem bmiCheckPing;
		private BarButtonItem bmiSetup;
		private BarButtonItem bmiRename;
		private BarButtonItem bmiDeleteItem;
		private BarButtonItem bmiSetTop;
		private BarButtonItem bmiStartVideos;
		private BarButtonItem bmiStopVideos;
		private BarButtonItem bmiRemoteDesktop;
		private BarButtonItem bmiLinkVNC;
		private BarButtonItem bmiDirectVNC;
		private BarButtonItem bmiBackup;
		private BarButtonItem bmiClipBackup;
		private BarButtonItem bmiBackupViewer;
		private BarButtonItem bmiAddGroup;
		private BarSubItem bmiRelatedRelayControl;
		private PopupMenu serverPopupMenu;
		private BarSubItem bmiRemoteControl;
		private BarButtonItem bmiInstantRecording;

		#endregion

		#region "Constructors"

		public SystemTreePopupHandler(PmodLiveViewer model, IDisplayControl control, TeldaliaViewType view)
			: this(null, model, control, view)
		{
		}

		/// <summary>
		/// InitializeComponent runs before the fields are assigned. When model is null, the base
		/// gets null command and data models. The device resource folder is loaded here so later
		/// HaveFile and Execute calls can find the per-device tools.
		/// </summary>
		public SystemTreePopupHandler(ContainerControl container, PmodLiveViewer model, IDisplayControl control, TeldaliaViewType view)
			: base(container, model, model != null ? model.CommandsModel : null, model != null ? model.DataModel : null)
		{
			InitializeComponent();

			this.displayControl = control;
			this.viewType = view;

			//# Load device resources (files)
			deviceResourceManager.Load(GlobalProperties.DeviceResourceFolder);
		}

		#endregion

		#region "Properties"

		/// <summary>
		/// Hides the base property with a typed view; it yields null when the base model is not a
		/// PmodLiveViewer, and every property below reads through it.
		/// </summary>
		protected new PmodLiveViewer PresentationModel
		{
			get { return base.PresentationModel as PmodLiveViewer; }
		}

		protected DataModel DataModel
		{
			get { return this.PresentationModel.DataModel; }
		}

		/// <summary>
		/// An 'as' cast, so it is null when the connection's video manager is of another type.
		/// </summary>
		private VideoManager VideoManager
		{
			get
			{
				return this.PresentationModel.Connection.VideoManager as VideoManager;
			}
		}

		private User CurrentUser
		{
			get
			{
				return this.PresentationModel.Connection.User;
			}
		}

		/// <summary>
		/// Asks the connection for the session ID on every read; nothing is cached.
		/// </summary>
		private string CurrentSession
		{
			get { return this.PresentationModel.Connection.GetSessionID(); }
		}

		#endregion

		#region "Methods"

		/// <summary>
		/// Called first in Dispose, with or without disposing, so processes started through the
		/// resource manager are ended. Setting the field to null makes a repeated Dispose skip this
		/// step.
		/// </summary>
		private void BeforeDisposeComponents(bool disposing)
		{
			if (null != deviceResourceManager)
			{
				deviceResourceManager.TerminateProcesses();
				deviceResourceManager = null;
			}
		}

		/// <summary>
		/// Returns false without looking at relays when the device has no storage server
		/// (StorageServerID &lt;= 0) and is not locally connected on a Normal connection. Example:
		/// ID 0 and not local gives false even if relays exist. Otherwise the network device must
		/// have at least one child relay.
		/// </summary>
		private bool HasRelays(Device device)
		{
			if (device.StorageServerID <= 0 &&
				!device.IsLocalConnected(ConnectionType.Normal))
				return false;

			return device.GetNetworkDevice().ChildRelays.Count > 0;
		}

		/// <summary>
		/// Finds a relay by exact, case-sensitive name. A child device searches its parent's relays
		/// and a top-level device its own. The first match wins, so duplicate names resolve to the
		/// earlier relay, and null means no match or no relays.
		/// </summary>
		private Relay GetRelay(Device device, string relayName)
		{
			if (!HasRelays(device))
				return null;

			if (device.ParentDevice != null)
			{
				foreach (Relay relay in device.ParentDevice.ChildRelays)
				{
					if (relay.RelayName == relayName)
						return relay;
				}
			}
			else
			{
				foreach (Relay relay in device.ChildRelays)
				{
					if (relay.RelayName == relayName)
						return relay;
				}
			}

			return null;
		}

		/// <summary>
		/// Rebuilds the relay submenu on every menu arrangement; ClearLinks drops the previous
		/// links first, so the entries do not pile up. Each caption is the relay name, and
		/// relay_ItemClick looks the relay up by that caption, so the two must stay equal.
		/// </summary>
		private void SetRelayMenu(Device device)
		{
			bmiRelatedRelayControl.ClearLinks();

			foreach (Relay relay in device.GetNetworkDevice().ChildRelays)
			{
				BarCheckItem relayBtn = new BarCheckItem();
				relayBtn.Caption = relay.RelayName;
				relayBtn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.relay_ItemClick);

				// Shown as checked if the relay is on either remotely or locally.
				if (relay.IsRelayOn || relay.IsLocalRelayOn)
					relayBtn.Down = true;
				else
					relayBtn.Down = false;

				bmiRelatedRelayControl.AddItem(relayBtn);
			}
		}

		private bool HasVncViewer()
		{
			string exePath = string.Empty;
			return HasVncViewer(ref exePath);
		}

		/// <summary>
		/// exePath is cleared first, so a false result always leaves it empty. A 64-bit process, or
		/// a 32-bit one under WOW64 (PROCESSOR_ARCHITEW6432 set), tries the native Program Files
		/// folder and then ProgramFiles. A plain 32-bit system tries only ProgramFiles. If no
		/// viewer is found there, it falls back to "VNC Viewer.exe" in the application folder.
		/// </summary>
		private bool HasVncViewer(ref string exePath)
		{
			exePath = string.Empty;

			string curExePath = string.Empty;
			try
			{
				if (IntPtr.Size == 8 || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
				{
					curExePath = string.Format("{0}\\RealVNC\\VNC Viewer\\vncviewer.exe", Environment.GetEnvironmentVariable("ProgramW6432"));

					if (!File.Exists(curExePath))
						curExePath = string.Format("{0}\\RealVNC\\VNC Viewer\\vncviewer.exe", Environment.GetEnvironmentVariable("ProgramFiles"));
				}
				else
					curExePath = string.Format("{0}\\RealVNC\\VNC Viewer\\vncviewer.exe", Environment.GetEnvironmentVariable("ProgramFiles"));
			}
			catch (Exception ex)
			{
				// Any failure while building the path is logged and reported as no viewer, without
				// trying the application-folder fallback.
				LogWriter.WriteLogEntry(ex);
				return false;
			}

			if (string.IsNullOrEmpty(curExePath) || !File.Exists(curExePath))
			{
				curExePath = Application.StartupPath + @"\VNC Viewer.exe";
				if (!File.Exists(curExePath))
					return false;
			}

			exePath = curExePath;
			return true;
		}

		protected override bool ArrangeAddMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query)
		{
			// Add Group is offered only in SystemView; the base then arranges its own add items.
			bmiAddGroup.Visibility = ConvertToVisibility(this.viewType == TeldaliaViewType.SystemView);

			return base.ArrangeAddMenuItems(treeNode, parentNode, query);
		}

		/// <summary>
		/// A null node returns false before base.ArrangeEditMenuItems is reached. Device items
		/// depend on how the device is reached: through a storage server (StorageServerID &gt; 0)
		/// it gets restart, reconnect and instant recording. Otherwise it gets connect/disconnect,
		/// setup and the backup tools, which are shown only when the resource folder holds the
		/// matching file.
		/// </summary>
		protected override bool ArrangeEditMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query)
		{
			if (treeNode == null)
				return false;

			// Config-manager permission, computed once, gates Setup, Web Site and Rename for every
			// node type.
			bool AllowedSetupDevice = DataModel.PermissionManager.IsAllowed(CurrentUser, PermissionsEnum.System_ConfigManager);

			if (treeNode is Device)
			{
				Device device = treeNode as Device;

				if (device.StorageServerID > 0)
				{
					bmiKillProcess.Visibility = ConvertToVisibility(DataModel.PermissionManager.IsAllowed(CurrentUser, PermissionsEnum.System_RestartNetworkDevice));
					bmiReconnect.Visibility = ConvertToVisibility(DataModel.PermissionManager.IsAllowed(CurrentUser, PermissionsEnum.System_ReconnectNetworkDevice));

					bmiInstantRecording.Visibility = ConvertToVisibility(device.IsCamera && DataModel.PermissionManager.IsAllowed(CurrentUser, PermissionsEnum.Device_InstantRecording));
					// The check state mirrors the camera's instant recording flag; a non-camera
					// device is always unchecked.
					bmiInstantRecording.Down = device.IsCamera && device.Camera.IsInstantRecordOn;
					// When another user started the recording, that user's display name is
					// appended, e.g. "Instant Recording (Operator2)"; the user's own recording
					// keeps the plain caption.
					if (bmiInstantRecording.Down && device.Camera.InstantRecordUserID != CurrentUser.ID)
					{
						User instUser = DataModel.Users.FindByID(device.Camera.InstantRecordUserID);
						bmiInstantRecording.Caption = string.Format("{0} ({1})", Properties.Resources.InstantRecording, instUser.DisplayText);
					}
					else
					{
						bmiInstantRecording.Caption = Properties.Resources.InstantRecording;
					}
					// Visibility and Enabled are separate: the item can be visible but disabled
					// when CanExecuteInstantRecording refuses for this session and device.
					bmiInstantRecording.Enabled = CurrentUser.CanExecuteInstantRecording(CurrentSession, device.ID);
				}
				else
				{
					// Stream index 0 is checked; connect and disconnect are mutually exclusive
					// based on it.
					bool started = VideoManager.IsStreamSourceStarted(0, device);

					bmiConnect.Visibility = ConvertToVisibility(!started);
					bmiDisconnect.Visibility = ConvertToVisibility(started);
					bmiSetup.Visibility = ConvertToVisibility(AllowedSetupDevice && device.GetNetworkDevice().IsLocalConnected(ConnectionType.Normal));

					bmiClipBackup.Visibility = ConvertToVisibility(DataModel.PermissionManager.IsAllowed(CurrentUser, PermissionsEnum.Device_ExportVideo) && deviceResourceManager.HaveFile(device.GetNetworkDevice(), DeviceFileTypeEnum.ClipBackup));
					bmiBackupViewer.Visibility = ConvertToVisibility(DataModel.PermissionManager.IsAllowed(CurrentUser, PermissionsEnum.System_ConfigManager) && deviceResourceManager.HaveFile(device.GetNetworkDevice(), DeviceFileTypeEnum.BackupViewer));
				}

				bmiStartVideo.Visibility = ConvertToVisibility(device.IsCamera);
				// Stop Video appears only for cameras that already show video from the same
				// network device in the display control.
				bmiStopVideo.Visibility = ConvertToVisibility((bmiStartVideo.Visibility == BarItemVisibility.Always) && HasStartedVideo(treeNode));

				// Start Videos needs an IP device with more than one child camera; with exactly 1
				// camera, the single Start Video item covers it.
				bmiStartVideos.Visibility = ConvertToVisibility(device.IsIPDevice && device.GetChildCameras().Count > 1);
				bmiStopVideos.Visibility = ConvertToVisibility((bmiStartVideos.Visibility == BarItemVisibility.Always) && HasStartedVideo(treeNode));

				bmiProximityCameras.Visibility = ConvertToVisibility(device.IsCamera && device.Camera.HasProximityCameras);

				// Relays are checked on the network device, and the submenu is rebuilt only when
				// it will be shown.
				bmiRelatedRelayControl.Visibility = ConvertToVisibility(HasRelays(device.GetNetworkDevice()));
				if (bmiRelatedRelayControl.Visibility == BarItemVisibility.Always)
					SetRelayMenu(device.GetNetworkDevice());

				bmiWebSite.Visibility = ConvertToVisibility(AllowedSetupDevice);
				bmiCheckPing.Visibility = BarItemVisibility.Always;
				bmiRename.Visibility = ConvertToVisibility(AllowedSetupDevice);
			}
			else if (treeNode is Server)
			{
				Server server = treeNode as Server;
				// Only storage servers get the Start/Stop Videos items, and Start Videos requires
				// CameraCount > 0.
				if (server.ServerType == ServerType.StorageServer)
				{
					bmiStartVideos.Visibility = ConvertToVisibility(server.StorageServer.CameraCount > 0);
					bmiStopVideos.Visibility = ConvertToVisibility((bmiStartVideos.Visibility == BarItemVisibility.Always) && HasStartedVideo(treeNode));
				}

				bmiRemoteControl.Visibility = BarItemVisibility.Always;
				bmiCheckPing.Visibility = BarItemVisibility.Always;
				bmiRename.Visibility = ConvertToVisibility(AllowedSetupDevice);
			}
			else if (treeNode is CustomGroup)
			{
				CustomGroup group = treeNode as CustomGroup;

				// Move-to-top is offered only for nested groups (ParentCustomGroupID > 0).
				bmiSetTop.Visibility = ConvertToVisibility(group.ParentCustomGroupID > 0);
				bmiStartVideos.Visibility = ConvertToVisibility(group.GetAllCameras().Count > 0);
				bmiStopVideos.Visibility = ConvertToVisibility((bmiStartVideos.Visibility == BarItemVisibility.Always) && HasStartedVideo(treeNode));
				bmiRename.Visibility = ConvertToVisibility(AllowedSetupDevice);
			}

			return base.ArrangeEditMenuItems(treeNode, parentNode, query);
		}

		/// <summary>
		/// Delete depends only on the config-manager permission, whatever the node type.
		/// </summary>
		protected override bool ArrangeDeleteMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query)
		{
			if (treeNode == null)
				return false;

			bool AllowedSetupDevice = DataModel.PermissionManager.IsAllowed(CurrentUser, PermissionsEnum.System_ConfigManager);
			bmiDeleteItem.Visibility = ConvertToVisibility(AllowedSetupDevice);

			return base.ArrangeDeleteMenuItems(treeNode, parentNode, query);
		}

		/// <summary>
		/// Scans the cameras assigned to the display control and returns true on the first one that
		/// belongs to the node. A device matches on the network device ID, a custom group on its
		/// own ID or a descendant group, and a storage server on StorageServerID. Cameras without a
		/// Device are skipped. A non-storage server or another node type returns false at the first
		/// camera, and an empty display returns false.
		/// </summary>
		private bool HasStartedVideo(ITeldaliaTreeNode treeNode)
		{
			if (null == displayControl)
				return false;

			foreach (Camera camera in displayControl.GetAllAssignedCameras())
			{
				if (null == camera.Device)
					continue;

				if (treeNode is Device)
				{
					Device device = treeNode as Device;
					if (camera.Device.GetNetworkDevice().ID != device.GetNetworkDevice().ID)
						continue;

					return true;
				}
				else if (treeNode is CustomGroup)
				{
					CustomGroup group = treeNode as CustomGroup;
					if (group.ID != camera.Device.CustomGroupID &&
						!group.IsChildrenCustomGroup(group, camera.Device.CustomGroupID))
					{
						continue;
					}
					return true;
				}
				else if (treeNode is Server)
				{
					Server server = treeNode as Server;
					if (server.ServerType != ServerType.StorageServer)
						return false;
					if (server.StorageServer.ID != camera.Device.StorageServerID)
						continue;

					return true;
				}
				else
					return false;
			}

			return false;
		}

		/// <summary>
		/// Every non-server selection, including none, uses the device/group menu.
		/// </summary>
		protected override PopupMenu GetPopupMenu()
		{
			if (selectedTreeNode is Server)
				return serverPopupMenu;
			
			return deviceGroupPopupMenu;
		}

		#endregion

		#region "Event Handling"

		/// <summary>
		/// When device login is enabled, cancelling the dialog aborts the connect. Otherwise the
		/// entered credentials go to DataModel.UpdateEntity on a clone. The live session is opened
		/// before the source is started.
		/// </summary>
		private void bmiConnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = (selectedTreeNode as Device).GetNetworkDevice();

			if (this.DataModel.SystemSettings.General_SupportDeviceLogin)
			{
				DeviceLoginForm loginForm = new DeviceLoginForm();
				loginForm.DeviceName = device.DisplayText;
				if (loginForm.ShowDialog() != DialogResult.OK)
					return;

				Device cloneDevice = device.Clone();
				cloneDevice.LoginName = loginForm.LoginName;
				cloneDevice.Password = loginForm.Password;
				DataModel.UpdateEntity(cloneDevice);
			}

			VideoManager.OpenSessionForLive();
			VideoManager.StartLiveSource(device);
		}

		private void bmiDisconnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			// Stops every source of the network device in the live session, then closes session 0.
			VideoManager.StopAllSource(VideoManager.GetLiveSessionID(), device.GetNetworkDevice());
			VideoManager.CloseSession(0);
		}

		private void bmiStartVideo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.ExecuteCommand(CommandEnum.OpenVideoStream, selectedTreeNode);
		}

		private void bmiStopVideo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.ExecuteCommand(CommandEnum.CloseVideoStream, selectedTreeNode);
		}

		/// <summary>
		/// Builds the proximity page for the selected camera and shows it in a modeless PopupForm.
		/// </summary>
		private void bmiProximityCameras_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			PageProximityCamera proximityPage = new PageProximityCamera();
			PopupForm cameraForm = new PopupForm();
			proximityPage.LoadData(PresentationModel.Connection, (selectedTreeNode as Device).Camera, cameraForm);
			cameraForm.LoadConfigPage(proximityPage);
			cameraForm.Show();

			DialogResult result = cameraForm.DialogResult;
			if (result == DialogResult.Cancel)
				cameraForm.Dispose();
		}

		private void bmiReconnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			VideoManager.RestartSourceDevice(device.GetNetworkDevice(), RestartSourceCmd.Reconnect);
		}

		private void bmiKillProcess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			VideoManager.RestartSourceDevice(device.GetNetworkDevice(), RestartSourceCmd.KillProcess);
		}

		private void bmiWebSite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			if (device == null)
				return;
			// A child device uses its parent's configuration URL.
			if (device.ParentDevice != null)
				device = device.ParentDevice;
			Process.Start(new ProcessStartInfo("iexplore.exe", device.ConfigURL));
		}

		private void bmiCheckPing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			// "-t" keeps pinging the network device's IP until its window is closed.
			ProcessStartInfo info = new ProcessStartInfo("ping.exe", string.Format(@"-t {0}", device.GetNetworkDevice().IP));
			Process.Start(info);
		}

		/// <summary>
		/// An earlier setup process is terminated and forgotten first. A device-specific Setup tool
		/// is preferred and receives the OEM code and the owning form's handle; otherwise the
		/// VideoManager's setup dialog is used.
		/// </summary>
		private void bmiSetup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			if (deviceSetupProcess != null)
			{
				deviceResourceManager.TerminateProcess(deviceSetupProcess.Id);
				deviceSetupProcess = null;
			}

			if (deviceResourceManager.HaveFile(device.GetNetworkDevice(), DeviceFileTypeEnum.Setup))
			{
				deviceSetupProcess = deviceResourceManager.Execute(device.GetNetworkDevice(), DeviceFileTypeEnum.Setup, PresentationModel.DataModel.SystemSettings.General_OEMCode, popupContainer.FindForm().Handle);
				return;
			}

			VideoManager.RunSetupDialog(device.GetNetworkDevice(), popupContainer.FindForm().Handle);
		}

		private void bmiRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.ExecuteCommand(CommandEnum.EditEntity, new EditEntityCommandArgs(selectedTreeNode));
		}

		/// <summary>
		/// Collects every selected Device and CustomGroup, not only the focused node; other node
		/// types are ignored, and an empty result returns without asking. The names, one per line,
		/// fill the confirmation text.
		/// </summary>
		private void bmiDeleteItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			StringBuilder strNames = new StringBuilder();
			List<TeldaliaBase> removeItems = new List<TeldaliaBase>();
			foreach (TreeListNode node in TreeControl.Selection)
			{
				ITeldaliaTreeNode teldaliaNode = this.TreeControl.GetDataRecordByNode(node) as ITeldaliaTreeNode;
				if (teldaliaNode is Device ||
					teldaliaNode is CustomGroup)
				{
					removeItems.Add(teldaliaNode as TeldaliaBase);
					strNames.AppendLine(teldaliaNode.DisplayText);
				}
			}

			if (removeItems.Count <= 0)
				return;

			if (CustomMessageBox.Show(this, Properties.Resources.ConfirmRemoveItem, strNames.ToString(),
				Properties.Resources.Delete, PageButtonsType.YesNo, MessageBoxIcon.Question) == CustomDialogResult.Yes)
			{
				// Only when the focused node is a Device are its live sources stopped and session
				// 0 closed, before the delete command runs.
				Device device = selectedTreeNode as Device;
				if (device != null)
				{
					VideoManager.StopAllSource(VideoManager.GetLiveSessionID(), device.GetNetworkDevice());
					VideoManager.CloseSession(0);
				}

				this.ExecuteCommand(CommandEnum.DeleteEntity, removeItems);
			}
		}

		private void bmiSetTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.ExecuteCommand(CommandEnum.SET_CUSTOMGROUP_TOP, new EditEntityCommandArgs(selectedTreeNode));
		}

		/// <summary>
		/// A device opens its network device's children and a group all of its cameras, recursively
		/// as GetAllCameras returns them. A server passes its TreeListNode, not a camera list.
		/// </summary>
		private void bmiStartVideos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (selectedTreeNode is Device)
			{
				Device device = selectedTreeNode as Device;
				this.ExecuteCommand(CommandEnum.OpenVideoStream, device.GetNetworkDevice().Children);
			}
			else if (selectedTreeNode is CustomGroup)
			{
				CustomGroup group = selectedTreeNode as CustomGroup;
				this.ExecuteCommand(CommandEnum.OpenVideoStream, group.GetAllCameras());
			}
			else if (selectedTreeNode is Server)
			{
				Server server = selectedTreeNode as Server;
				DevExpress.XtraTreeList.Nodes.TreeListNode selectedList = GetTreeNode(selectedTreeNode);
				this.ExecuteCommand(CommandEnum.OpenVideoStream, selectedList);
			}
		}

		/// <summary>
		/// Unlike start, a server passes its storage server's Cameras list.
		/// </summary>
		private void bmiStopVideos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (selectedTreeNode is Device)
			{
				Device device = selectedTreeNode as Device;
				this.ExecuteCommand(CommandEnum.CloseVideoStream, device.GetNetworkDevice().Children);
			}
			else if (selectedTreeNode is CustomGroup)
			{
				CustomGroup group = selectedTreeNode as CustomGroup;
				this.ExecuteCommand(CommandEnum.CloseVideoStream, group.GetAllCameras());
			}
			else if (selectedTreeNode is Server)
			{
				Server server = selectedTreeNode as Server;
				this.ExecuteCommand(CommandEnum.CloseVideoStream, server.StorageServer.Cameras);
			}
		}

		private void bmiRemoteDesktop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FormRemoteDesktopControl remoteDesktopControl = new FormRemoteDesktopControl();
			remoteDesktopControl.LoadData(selectedTreeNode as Server);
			remoteDesktopControl.StartPosition = FormStartPosition.CenterScreen;
			remoteDesktopControl.Show();
		}

		private void bmiLinkVNC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			string exePath = string.Empty;
			if (HasVncViewer(ref exePath))
			{
				ProcessStartInfo info = new ProcessStartInfo(exePath);
				// The server IP is the viewer's only argument.
				info.Arguments = (selectedTreeNode as Server).IP;
				Process.Start(info);
				return;
			}

			CustomMessageBox.Show(string.Format(Properties.Resources.FileNotFound, "VNC Viewer.exe"), Properties.Resources.FileNotFoundTitle,
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void bmiDirectVNC_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FormRemoteVNCControl remoteVNCControl = new FormRemoteVNCControl();
			remoteVNCControl.LoadData((selectedTreeNode as Server).IP);
			remoteVNCControl.Show();
		}

		/// <summary>
		/// Backup tools run with no owner window (IntPtr.Zero), and the returned process is not
		/// kept in deviceSetupProcess.
		/// </summary>
		private void bmiBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			deviceResourceManager.Execute(device.GetNetworkDevice(), DeviceFileTypeEnum.Backup, PresentationModel.DataModel.SystemSettings.General_OEMCode, IntPtr.Zero);
		}

		private void bmiClipBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			deviceResourceManager.Execute(device.GetNetworkDevice(), DeviceFileTypeEnum.ClipBackup, PresentationModel.DataModel.SystemSettings.General_OEMCode, IntPtr.Zero);
		}

		private void bmiBackupViewer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			deviceResourceManager.Execute(device.GetNetworkDevice(), DeviceFileTypeEnum.BackupViewer, PresentationModel.DataModel.SystemSettings.General_OEMCode, IntPtr.Zero);
		}

		/// <summary>
		/// The parent group is the selected group itself. For other nodes it is read by reflection
		/// from a property named "CustomGroup" when the node's type has one. With no selection or
		/// no such property, the group is added with a null parent.
		/// </summary>
		private void bmiAddGroup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			CustomGroup parentGroup = null;
			if (null != selectedTreeNode)
			{
				if (selectedTreeNode is CustomGroup)
					parentGroup = selectedTreeNode as CustomGroup;
				else
				{
					PropertyInfo prop = selectedTreeNode.GetType().GetProperty("CustomGroup");
					if (null != prop)
						parentGroup = prop.GetValue(selectedTreeNode, null) as CustomGroup;
				}
			}

			this.ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.CustomGroup, parentGroup));
		}

		/// <summary>
		/// The popup open and close events of both menus are forwarded to the base's
		/// OnPopupMenuOpened/OnPopupMenuClosed.
		/// </summary>
		private void deviceGroupPopupMenu_Popup(object sender, EventArgs e)
		{
			OnPopupMenuOpened();
		}

		private void deviceGroupPopupMenu_CloseUp(object sender, EventArgs e)
		{
			OnPopupMenuClosed();
		}

		private void serverPopupMenu_Popup(object sender, EventArgs e)
		{
			OnPopupMenuOpened();
		}

		private void serverPopupMenu_CloseUp(object sender, EventArgs e)
		{
			OnPopupMenuClosed();
		}

		/// <summary>
		/// Toggles the relay: if it is on remotely or locally, the output is switched off,
		/// otherwise on. The output is addressed by the relay's DeviceID.
		/// </summary>
		private void relay_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Relay relay = GetRelay(selectedTreeNode as Device, e.Item.Caption);
			if (relay == null)
				return;

			if (relay.IsRelayOn || relay.IsLocalRelayOn)
				VideoManager.ControlOutput(relay.DeviceID, false);
			else
				VideoManager.ControlOutput(relay.DeviceID, true);
		}

		/// <summary>
		/// Toggles recording from the camera's current IsInstantRecordOn state, keyed by the device
		/// ID.
		/// </summary>
		private void bmiInstantRecording_ItemClick(object sender, ItemClickEventArgs e)
		{
			Device device = selectedTreeNode as Device;
			if (device.Camera.IsInstantRecordOn)
			{
				VideoManager.StopManualRecording(device.ID);
			}
			else
			{
				VideoManager.StartManualRecording(device.ID);
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// BeforeDisposeComponents runs before the designer components are released, so device
		/// processes end even when disposing is false.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			this.BeforeDisposeComponents(disposing);

			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both popup menus link to the same bar items: Start Videos, Stop Videos and Rename appear
		/// in each. A visibility set for one node type therefore applies wherever those items show.
		/// Ids run 1 to 26, below MaxItemId 27.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemTreePopupHandler));
			this.miAddCustomGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.bmiConnect = new DevExpress.XtraBars.BarButtonItem();
			this.bmiDisconnect = new DevExpress.XtraBars.BarButtonItem();
			this.bmiStartVideo = new DevExpress.XtraBars.BarButtonItem();
			this.bmiStopVideo = new DevExpress.XtraBars.BarButtonItem();
			this.bmiProximityCameras = new DevExpress.XtraBars.BarButtonItem();
			this.bmiRelatedRelayControl = new DevExpress.XtraBars.BarSubItem();
			this.bmiReconnect = new DevExpress.XtraBars.BarButtonItem();
			this.bmiKillProcess = new DevExpress.XtraBars.BarButtonItem();
			this.bmiWebSite = new DevExpress.XtraBars.BarButtonItem();
			this.bmiCheckPing = new DevExpress.XtraBars.BarButtonItem();
			this.bmiSetup = new DevExpress.XtraBars.BarButtonItem();
			this.bmiRename = new DevExpress.XtraBars.BarButtonItem();
			this.bmiDeleteItem = new DevExpress.XtraBars.BarButtonItem();
			this.bmiSetTop = new DevExpress.XtraBars.BarButtonItem();
			this.bmiStartVideos = new DevExpress.XtraBars.BarButtonItem();
			this.bmiStopVideos = new DevExpress.XtraBars.BarButtonItem();
			this.bmiRemoteControl = new DevExpress.XtraBars.BarSubItem();
			this.bmiRemoteDesktop = new DevExpress.XtraBars.BarButtonItem();
			this.bmiLinkVNC = new DevExpress.XtraBars.BarButtonItem();
			this.bmiDirectVNC = new DevExpress.XtraBars.BarButtonItem();
			this.bmiBackup = new DevExpress.XtraBars.BarButtonItem();
			this.bmiClipBackup = new DevExpress.XtraBars.BarButtonItem();
			this.bmiBackupViewer = new DevExpress.XtraBars.BarButtonItem();
			this.bmiAddGroup = new DevExpress.XtraBars.BarButtonItem();
			this.bmiInstantRecording = new DevExpress.XtraBars.BarButtonItem();
			this.deviceGroupPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.serverPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deviceGroupPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// miAddCustomGroup
			// 
			this.miAddCustomGroup.AccessibleDescription = null;
			this.miAddCustomGroup.AccessibleName = null;
			resources.ApplyResources(this.miAddCustomGroup, "miAddCustomGroup");
			this.miAddCustomGroup.BackgroundImage = null;
			this.miAddCustomGroup.Name = "miAddCustomGroup";
			this.miAddCustomGroup.ShortcutKeyDisplayString = null;
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bmiConnect,
            this.bmiDisconnect,
            this.bmiStartVideo,
            this.bmiStopVideo,
            this.bmiProximityCameras,
            this.bmiRelatedRelayControl,
            this.bmiReconnect,
            this.bmiKillProcess,
            this.bmiWebSite,
            this.bmiCheckPing,
            this.bmiSetup,
            this.bmiRename,
            this.bmiDeleteItem,
            this.bmiSetTop,
            this.bmiStartVideos,
            this.bmiStopVideos,
            this.bmiRemoteControl,
            this.bmiRemoteDesktop,
            this.bmiLinkVNC,
            this.bmiDirectVNC,
            this.bmiBackup,
            this.bmiClipBackup,
            this.bmiBackupViewer,
            this.bmiAddGroup,
            this.bmiInstantRecording});
			this.barManager1.MaxItemId = 27;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.AccessibleDescription = null;
			this.barDockControlTop.AccessibleName = null;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
			this.barDockControlTop.Appearance.Image = null;
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Font = null;
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.AccessibleDescription = null;
			this.barDockControlBottom.AccessibleName = null;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
			this.barDockControlBottom.Appearance.Image = null;
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Font = null;
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.AccessibleDescription = null;
			this.barDockControlLeft.AccessibleName = null;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
			this.barDockControlLeft.Appearance.Image = null;
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Font = null;
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.AccessibleDescription = null;
			this.barDockControlRight.AccessibleName = null;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
			this.barDockControlRight.Appearance.Image = null;
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Font = null;
			// 
			// bmiConnect
			// 
			this.bmiConnect.AccessibleDescription = null;
			this.bmiConnect.AccessibleName = null;
			resources.ApplyResources(this.bmiConnect, "bmiConnect");
			this.bmiConnect.Id = 1;
			this.bmiConnect.Name = "bmiConnect";
			this.bmiConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiConnect_ItemClick);
			// 
			// bmiDisconnect
			// 
			this.bmiDisconnect.AccessibleDescription = null;
			this.bmiDisconnect.AccessibleName = null;
			resources.ApplyResources(this.bmiDisconnect, "bmiDisconnect");
			this.bmiDisconnect.Id = 2;
			this.bmiDisconnect.Name = "bmiDisconnect";
			this.bmiDisconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDisconnect_ItemClick);
			// 
			// bmiStartVideo
			// 
			this.bmiStartVideo.AccessibleDescription = null;
			this.bmiStartVideo.AccessibleName = null;
			resources.ApplyResources(this.bmiStartVideo, "bmiStartVideo");
			this.bmiStartVideo.Id = 3;
			this.bmiStartVideo.Name = "bmiStartVideo";
			this.bmiStartVideo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiStartVideo_ItemClick);
			// 
			// bmiStopVideo
			// 
			this.bmiStopVideo.AccessibleDescription = null;
			this.bmiStopVideo.AccessibleName = null;
			resources.ApplyResources(this.bmiStopVideo, "bmiStopVideo");
			this.bmiStopVideo.Id = 4;
			this.bmiStopVideo.Name = "bmiStopVideo";
			this.bmiStopVideo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiStopVideo_ItemClick);
			// 
			// bmiProximityCameras
			// 
			this.bmiProximityCameras.AccessibleDescription = null;
			this.bmiProximityCameras.AccessibleName = null;
			resources.ApplyResources(this.bmiProximityCameras, "bmiProximityCameras");
			this.bmiProximityCameras.Id = 5;
			this.bmiProximityCameras.Name = "bmiProximityCameras";
			this.bmiProximityCameras.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiProximityCameras_ItemClick);
			// 
			// bmiRelatedRelayControl
			// 
			this.bmiRelatedRelayControl.AccessibleDescription = null;
			this.bmiRelatedRelayControl.AccessibleName = null;
			resources.ApplyResources(this.bmiRelatedRelayControl, "bmiRelatedRelayControl");
			this.bmiRelatedRelayControl.Id = 6;
			this.bmiRelatedRelayControl.Name = "bmiRelatedRelayControl";
			// 
			// bmiReconnect
			// 
			this.bmiReconnect.AccessibleDescription = null;
			this.bmiReconnect.AccessibleName = null;
			resources.ApplyResources(this.bmiReconnect, "bmiReconnect");
			this.bmiReconnect.Id = 7;
			this.bmiReconnect.Name = "bmiReconnect";
			this.bmiReconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiReconnect_ItemClick);
			// 
			// bmiKillProcess
			// 
			this.bmiKillProcess.AccessibleDescription = null;
			this.bmiKillProcess.AccessibleName = null;
			resources.ApplyResources(this.bmiKillProcess, "bmiKillProcess");
			this.bmiKillProcess.Id = 8;
			this.bmiKillProcess.Name = "bmiKillProcess";
			this.bmiKillProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiKillProcess_ItemClick);
			// 
			// bmiWebSite
			// 
			this.bmiWebSite.AccessibleDescription = null;
			this.bmiWebSite.AccessibleName = null;
			resources.ApplyResources(this.bmiWebSite, "bmiWebSite");
			this.bmiWebSite.Id = 9;
			this.bmiWebSite.Name = "bmiWebSite";
			this.bmiWebSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiWebSite_ItemClick);
			// 
			// bmiCheckPing
			// 
			this.bmiCheckPing.AccessibleDescription = null;
			this.bmiCheckPing.AccessibleName = null;
			resources.ApplyResources(this.bmiCheckPing, "bmiCheckPing");
			this.bmiCheckPing.Id = 10;
			this.bmiCheckPing.Name = "bmiCheckPing";
			this.bmiCheckPing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiCheckPing_ItemClick);
			// 
			// bmiSetup
			// 
			this.bmiSetup.AccessibleDescription = null;
			this.bmiSetup.AccessibleName = null;
			resources.ApplyResources(this.bmiSetup, "bmiSetup");
			this.bmiSetup.Id = 11;
			this.bmiSetup.Name = "bmiSetup";
			this.bmiSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiSetup_ItemClick);
			// 
			// bmiRename
			// 
			this.bmiRename.AccessibleDescription = null;
			this.bmiRename.AccessibleName = null;
			resources.ApplyResources(this.bmiRename, "bmiRename");
			this.bmiRename.Id = 12;
			this.bmiRename.Name = "bmiRename";
			this.bmiRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiRename_ItemClick);
			// 
			// bmiDeleteItem
			// 
			this.bmiDeleteItem.AccessibleDescription = null;
			this.bmiDeleteItem.AccessibleName = null;
			resources.ApplyResources(this.bmiDeleteItem, "bmiDeleteItem");
			this.bmiDeleteItem.Id = 13;
			this.bmiDeleteItem.Name = "bmiDeleteItem";
			this.bmiDeleteItem.Tag = "Delete";
			this.bmiDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDeleteItem_ItemClick);
			// 
			// bmiSetTop
			// 
			this.bmiSetTop.AccessibleDescription = null;
			this.bmiSetTop.AccessibleName = null;
			resources.ApplyResources(this.bmiSetTop, "bmiSetTop");
			this.bmiSetTop.Id = 14;
			this.bmiSetTop.Name = "bmiSetTop";
			this.bmiSetTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiSetTop_ItemClick);
			// 
			// bmiStartVideos
			// 
			this.bmiStartVideos.AccessibleDescription = null;
			this.bmiStartVideos.AccessibleName = null;
			resources.ApplyResources(this.bmiStartVideos, "bmiStartVideos");
			this.bmiStartVideos.Id = 15;
			this.bmiStartVideos.Name = "bmiStartVideos";
			this.bmiStartVideos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiStartVideos_ItemClick);
			// 
			// bmiStopVideos
			// 
			this.bmiStopVideos.AccessibleDescription = null;
			this.bmiStopVideos.AccessibleName = null;
			resources.ApplyResources(this.bmiStopVideos, "bmiStopVideos");
			this.bmiStopVideos.Id = 16;
			this.bmiStopVideos.Name = "bmiStopVideos";
			this.bmiStopVideos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiStopVideos_ItemClick);
			// 
			// bmiRemoteControl
			// 
			this.bmiRemoteControl.AccessibleDescription = null;
			this.bmiRemoteControl.AccessibleName = null;
			resources.ApplyResources(this.bmiRemoteControl, "bmiRemoteControl");
			this.bmiRemoteControl.Id = 18;
			this.bmiRemoteControl.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRemoteDesktop),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiLinkVNC),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDirectVNC)});
			this.bmiRemoteControl.Name = "bmiRemoteControl";
			// 
			// bmiRemoteDesktop
			// 
			this.bmiRemoteDesktop.AccessibleDescription = null;
			this.bmiRemoteDesktop.AccessibleName = null;
			resources.ApplyResources(this.bmiRemoteDesktop, "bmiRemoteDesktop");
			this.bmiRemoteDesktop.Id = 19;
			this.bmiRemoteDesktop.Name = "bmiRemoteDesktop";
			this.bmiRemoteDesktop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiRemoteDesktop_ItemClick);
			// 
			// bmiLinkVNC
			// 
			this.bmiLinkVNC.AccessibleDescription = null;
			this.bmiLinkVNC.AccessibleName = null;
			resources.ApplyResources(this.bmiLinkVNC, "bmiLinkVNC");
			this.bmiLinkVNC.Id = 20;
			this.bmiLinkVNC.Name = "bmiLinkVNC";
			this.bmiLinkVNC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiLinkVNC_ItemClick);
			// 
			// bmiDirectVNC
			// 
			this.bmiDirectVNC.AccessibleDescription = null;
			this.bmiDirectVNC.AccessibleName = null;
			resources.ApplyResources(this.bmiDirectVNC, "bmiDirectVNC");
			this.bmiDirectVNC.Id = 21;
			this.bmiDirectVNC.Name = "bmiDirectVNC";
			this.bmiDirectVNC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDirectVNC_ItemClick);
			// 
			// bmiBackup
			// 
			this.bmiBackup.AccessibleDescription = null;
			this.bmiBackup.AccessibleName = null;
			resources.ApplyResources(this.bmiBackup, "bmiBackup");
			this.bmiBackup.Id = 22;
			this.bmiBackup.Name = "bmiBackup";
			this.bmiBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiBackup_ItemClick);
			// 
			// bmiClipBackup
			// 
			this.bmiClipBackup.AccessibleDescription = null;
			this.bmiClipBackup.AccessibleName = null;
			resources.ApplyResources(this.bmiClipBackup, "bmiClipBackup");
			this.bmiClipBackup.Id = 23;
			this.bmiClipBackup.Name = "bmiClipBackup";
			this.bmiClipBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiClipBackup_ItemClick);
			// 
			// bmiBackupViewer
			// 
			this.bmiBackupViewer.AccessibleDescription = null;
			this.bmiBackupViewer.AccessibleName = null;
			resources.ApplyResources(this.bmiBackupViewer, "bmiBackupViewer");
			this.bmiBackupViewer.Id = 24;
			this.bmiBackupViewer.Name = "bmiBackupViewer";
			this.bmiBackupViewer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiBackupViewer_ItemClick);
			// 
			// bmiAddGroup
			// 
			this.bmiAddGroup.AccessibleDescription = null;
			this.bmiAddGroup.AccessibleName = null;
			resources.ApplyResources(this.bmiAddGroup, "bmiAddGroup");
			this.bmiAddGroup.Id = 25;
			this.bmiAddGroup.Name = "bmiAddGroup";
			this.bmiAddGroup.Tag = "Add";
			this.bmiAddGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddGroup_ItemClick);
			// 
			// bmiInstantRecording
			// 
			this.bmiInstantRecording.AccessibleDescription = null;
			this.bmiInstantRecording.AccessibleName = null;
			resources.ApplyResources(this.bmiInstantRecording, "bmiInstantRecording");
			this.bmiInstantRecording.Id = 26;
			this.bmiInstantRecording.Name = "bmiInstantRecording";
			this.bmiInstantRecording.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiInstantRecording_ItemClick);
			// 
			// deviceGroupPopupMenu
			// 
			this.deviceGroupPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiConnect, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiStartVideo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiStopVideo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiStartVideos),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiStopVideos),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRelatedRelayControl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiClipBackup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiBackupViewer),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiProximityCameras),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiInstantRecording),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiReconnect, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiKillProcess),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiWebSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiCheckPing),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRename, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiSetTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeleteItem, true)});
			this.deviceGroupPopupMenu.Manager = this.barManager1;
			this.deviceGroupPopupMenu.Name = "deviceGroupPopupMenu";
			this.deviceGroupPopupMenu.CloseUp += new System.EventHandler(this.deviceGroupPopupMenu_CloseUp);
			this.deviceGroupPopupMenu.Popup += new System.EventHandler(this.deviceGroupPopupMenu_Popup);
			// 
			// serverPopupMenu
			// 
			this.serverPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiStartVideos),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiStopVideos),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRemoteControl, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRename, true)});
			this.serverPopupMenu.Manager = this.barManager1;
			this.serverPopupMenu.Name = "serverPopupMenu";
			this.serverPopupMenu.CloseUp += new System.EventHandler(this.serverPopupMenu_CloseUp);
			this.serverPopupMenu.Popup += new System.EventHandler(this.serverPopupMenu_Popup);
			// 
			// $this
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Font = null;
			this.Name = "SystemTreePopupHandler";
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deviceGroupPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serverPopupMenu)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
