/*
 * Builds and drives the right-click menus of a configuration tree. One handler owns five
 * DevExpress popup menus that share the same item instances, and the view type picks which menu
 * GetPopupMenu returns. The overrides ArrangeAddMenuItems, ArrangeEditMenuItems and
 * ArrangeDeleteMenuItems set item visibility from the selected node's type and state, the data
 * model's device catalog, system settings and license limits, then defer to the base class. Most
 * item clicks become ExecuteCommand calls that carry the selected node; a few open forms, start
 * external programs, or drive the VideoManager live session. A DeviceResourceManager loaded at
 * construction launches device setup programs, and Dispose terminates its processes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Common.Client;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.UnmanagedLibraries;
using Resources = Teldalia.Client.ConfigManager.Properties.Resources;
using Settings = Teldalia.Client.ConfigManager.Properties.Settings;
using FormRemoteDesktopControl = Teldalia.Client.LiveViewer.FormRemoteDesktopControl;
using FormRemoteVNCControl = Teldalia.Client.LiveViewer.FormRemoteVNCControl;

namespace Teldalia.Client.ConfigManager
{
    /// <summary>
    /// Context-menu handler for the system, group, site and server trees; one instance serves a
    /// single view type at a time, held in viewType.
    /// </summary>
    public class SystemTreePopupHandler : TreePopupHandlerBase
    {
        /// <summary>
        /// Chooses the popup menu in GetPopupMenu and the view-specific add items in
        /// ArrangeAddMenuItems; readable and writable through RelatedViewType.
        /// </summary>
        private TeldaliaViewType                     viewType;
        /// <summary>
        /// Last setup program started from bmiSetup; only this one process is tracked, and it is
        /// terminated before another is launched.
        /// </summary>
        private Process                              deviceSetupProcess;
        private System.ComponentModel.IContainer     components;
        private BarManager                           barManager1;
        private BarDockControl                       barDockControlTop;
        private BarDockControl                       barDockControlBottom;
        private BarDockControl                       barDockControlLeft;
        private BarDockControl                       barDockControlRight;
        private BarButtonItem                        bmiAddMediaControlServer;
        private BarButtonItem                        bmiAddStorageServer;
        private BarButtonItem                        bmiAddInteropServer;
        private PopupMenu                            devicePopupMenu;
        private BarSubItem                           bmiAddIPDevice;
        private BarSubItem                           bmiAddChildDevice;
        private BarButtonItem                        bmiAddVideoServer;
        private BarButtonItem                        bmiAddIPCamera;
        private BarButtonItem                        bmiAddDVR;
        private BarButtonItem                        bmiIPRange;
        private BarButtonItem                        bmiAddAnalogCamera;
        private BarButtonItem                        bmiAddSensor;
        private BarButtonItem                        bmiAddRelay;
        private BarButtonItem                        bmiAddAudio;
        private BarButtonItem                        bmiAddSpeaker;
        private BarButtonItem                        bmiAddMultipleDevices;
        private BarButtonItem                        bmiAllAnalogCameras;
        private BarButtonItem                        bmiAllSensors;
        private BarButtonItem                        bmiAllRelays;
        private BarButtonItem                        bmiAllAudios;
        private BarButtonItem                        bmiAllSpeakers;
        private BarButtonItem                        bmiAddAll;
        private BarButtonItem                        bmiAddCustomGroup;
        private BarButtonItem                        bmiAddSiteGroup;
        private BarButtonItem                        bmiAddSite;
        private BarSubItem                           bmiRemoteDesktop;
        private BarButtonItem                        bmiRemoteDesktopConnect;
        private BarButtonItem                        bmiVNCLink;
        private BarButtonItem                        bmiDirectVNC;
        private BarButtonItem                        bmiServerInfo;
        private BarButtonItem                        bmiAllServerInfo;
        private BarButtonItem                        bmiConnect;
        private BarButtonItem                        bmiDisconnect;
        private BarButtonItem                        bmiSetup;
        private BarButtonItem                        bmiEnableItem;
        private BarButtonItem                        bmiDisableItem;
        private BarButtonItem                        bmiKillProcess;
        private BarButtonItem                        bmiReconnect;
        private BarButtonItem                        bmiDeviceCopy;
        private BarButtonItem                        bmiWebSite;
        private BarButtonItem                        bmiCheckPing;
        private BarButtonItem                        bmiSetTop;
        private BarButtonItem                        bmiUpdateDevicePasswords;
        private BarButtonItem                        bmiDeleteItem;
        private PopupMenu                            groupPopupMenu;
        private PopupMenu                            sitePopupMenu;
        private PopupMenu                            branelorPopupMenu;
        private PopupMenu                            isPopupMenu;
        /// <summary>
        /// Created with the field, loaded from the device resource folder in the constructor, and
        /// shut down and set to null in BeforeDisposeComponents.
        /// </summary>
        private DeviceResourceManager                deviceResourceManager = new DeviceResourceManager();

        public SystemTreePopupHandler(ContainerControl containerControl, PmodConfigManager model, TeldaliaViewType teldaliaViewType) :
            base(containerControl, model, model?.CommandModel, model?.DataModel)
        {
            // Loads device resources before the menus are built, so setup files can be found when
            // bmiSetup is first clicked.
            deviceResourceManager.Load(Teldalia.Common.Generic.GlobalProperties.DeviceResourceFolder);

            viewType = teldaliaViewType;
            // Creates every bar item and menu; the caption and visibility overrides below must
            // come after it, because the items do not exist before this call.
            InitializeComponent();

            // OEM strings replace the designer captions; the second argument passes the current
            // caption, so a missing OEM key leaves the designer text in place.
            bmiAddIPDevice.Caption              = Teldalia.SharedResources.OEMResourcesEx.GetString("AddIPDevice",     bmiAddIPDevice.Caption);
            bmiAddSite.Caption                  = Teldalia.SharedResources.OEMResourcesEx.GetString("AddSite",         bmiAddSite.Caption);
            bmiAddSiteGroup.Caption             = Teldalia.SharedResources.OEMResourcesEx.GetString("AddSiteGroup",    bmiAddSiteGroup.Caption);
            bmiAddDVR.Caption                   = Teldalia.SharedResources.OEMResourcesEx.GetString("Recorder",        bmiAddDVR.Caption);

            // The IP-range entry is shown or hidden once, at construction, from the system
            // setting; later arrange calls do not change it.
            bmiIPRange.Visibility               = model.DataModel.SystemSettings.Config_UseIPRangeAddition ?
                                                                                        BarItemVisibility.Always :
                                                                                        BarItemVisibility.Never;
        }

        /// <summary>
        /// Changing this after construction switches which menu GetPopupMenu returns and which
        /// group or site add items are shown.
        /// </summary>
        public TeldaliaViewType RelatedViewType
        {
            get { return viewType; }
            set { viewType = value; }
        }

        /// <summary>
        /// Cast with as, so it yields null when the data service is some other type.
        /// </summary>
        protected DataModel DataModel
        {
            get { return DataService as DataModel; }
        }

        /// <summary>
        /// Cast with as, so it yields null when the presentation model is not a PmodConfigManager.
        /// </summary>
        protected PmodConfigManager ConfigManager
        {
            get { return PresentationModel as PmodConfigManager; }
        }

        /// <summary>
        /// Reached through ConfigManager, so it needs a PmodConfigManager presentation model.
        /// </summary>
        protected VideoManager VideoManager
        {
            get { return ConfigManager.VideoManager; }
        }

        /// <summary>
        /// Runs whatever the value of disposing; nulling the manager after terminating its
        /// processes makes a repeated call a no-op.
        /// </summary>
        protected void BeforeDisposeComponents(bool disposing)
        {
            if (deviceResourceManager != null)
            {
                deviceResourceManager.TerminateProcesses();
                deviceResourceManager = null;
            }
        }

        #region Popup
        /// <summary>
        /// Sets the IP-device submenu from the device models in the catalog, not from the selected
        /// node. A Camera model shows bmiAddVideoServer and a DVR model shows bmiAddDVR. A Relay,
        /// AudioIn, Encoder or Transcoder model shows bmiAddIPCamera only if it has a
        /// NetworkDeviceModel. For example, a catalog holding one Camera model and one Relay model
        /// without a network model shows the first item and hides the other two.
        /// </summary>
        private void ArrangeIPDeviceMenuItems(ITeldaliaTreeNode treeNode)
        {
            // Flags: Check what modes are added and decide which menu item is to be displayed
            bool                AddDVR              = false;
            bool                AddCamera           = false;
            bool                AddDevices          = false;
            bool                AddIPDevice         = false;

            // The submenu itself always ends up visible, since AddIPDevice is set to true before
            // its final visibility is applied.
            bmiAddIPDevice.Visibility = BarItemVisibility.Always;

            foreach (DeviceModel DeviceModel in DataModel.DeviceModels)
            {
                switch (DeviceModel.DeviceTypeEnum)
                {
                    case DeviceTypeEnum.Camera:
                    {
                        AddCamera   = true;
                        break;
                    }
                    case DeviceTypeEnum.DVR:
                    {
                        AddDVR      = true;
                        break;
                    }
                    case DeviceTypeEnum.Relay:
                    case DeviceTypeEnum.AudioIn:
                    case DeviceTypeEnum.Encoder:
                    case DeviceTypeEnum.Transcoder:
                    {
                        // A device model of one of these types counts only when it carries
                        // network-device information; otherwise it leaves AddDevices unchanged.
                        if (DeviceModel.NetworkDeviceModel != null)
                            AddDevices  = true;
                        break;
                    }
                }
            }

            bmiAddVideoServer  .Visibility  = ConvertToVisibility(AddCamera);
            bmiAddDVR          .Visibility  = ConvertToVisibility(AddDVR);
            bmiAddIPCamera     .Visibility  = ConvertToVisibility(AddDevices);

            // The IP-range entry in this submenu is not handled here; the constructor already
            // fixed its visibility.
            AddIPDevice                     = true;

            bmiAddIPDevice     .Visibility  = ConvertToVisibility(AddIPDevice);
        }

        /// <summary>
        /// Shows the child-device submenu only for an IP device. Each single-add item appears when
        /// new-model discovery is allowed or the device can take that child type. Each add-all item
        /// appears only when the device can take that type. For example, with discovery support off
        /// and a device that accepts only sensors, bmiAddSensor, bmiAllSensors,
        /// bmiAddMultipleDevices and bmiAddAll show, and the analog camera, audio, speaker and
        /// relay items are hidden.
        /// </summary>
        private void ArrangeChildDeviceMenuItems(ITeldaliaTreeNode treeNode)
        {
            bool    addChildDevices     = false;

            // When there is no node, or the node is not an IP device, the inner items keep their
            // previous visibility and only the parent submenu is hidden below.
            if (treeNode != null)
            {
                Device          device  = treeNode as Device;

                if (device != null && device.IsIPDevice)
                {
                    // Configuration to add master device
                    bool AllowNewModelUpdate = DataModel.SystemSettings.General_SupportNewModelOnDiscovery;
                    bool AllowMasterModel = device.CanAddChildDevice(TeldaliaNodeType.AnalogCamera);

                    bmiAddAnalogCamera.Visibility    = ConvertToVisibility(AllowNewModelUpdate || AllowMasterModel);
                    bmiAllAnalogCameras.Visibility   = ConvertToVisibility(AllowMasterModel);

                    // Added configuration to add devices
                    bool AllowIntercom = device.CanAddChildDevice(TeldaliaNodeType.AudioIn);
                    bmiAddAudio.Visibility      = ConvertToVisibility(AllowNewModelUpdate || AllowIntercom);
                    bmiAllAudios.Visibility     = ConvertToVisibility(AllowIntercom);

                    bool AllowSpeaker = device.CanAddChildDevice(TeldaliaNodeType.AudioOut);
                    bmiAddSpeaker.Visibility    = ConvertToVisibility(AllowNewModelUpdate || AllowSpeaker);
                    bmiAllSpeakers.Visibility   = ConvertToVisibility(AllowSpeaker);

                    bool AllowSensor = device.CanAddChildDevice(TeldaliaNodeType.Sensor);
                    bmiAddSensor.Visibility     = ConvertToVisibility(AllowNewModelUpdate || AllowSensor);
                    bmiAllSensors.Visibility    = ConvertToVisibility(AllowSensor);

                    bool AllowRelay = device.CanAddChildDevice(TeldaliaNodeType.Relay);
                    bmiAddRelay.Visibility      = ConvertToVisibility(AllowNewModelUpdate || AllowRelay);
                    bmiAllRelays.Visibility     = ConvertToVisibility(AllowRelay);

                    // Add-multiple also counts the discovery setting, but add-all counts only the
                    // device's own capabilities, so with the setting on and no capability only the
                    // first appears.
                    bmiAddMultipleDevices.Visibility = ConvertToVisibility(AllowNewModelUpdate || AllowMasterModel || AllowIntercom || AllowSpeaker || AllowRelay || AllowSensor);
                    bmiAddAll.Visibility             = ConvertToVisibility(AllowMasterModel || AllowIntercom || AllowSpeaker || AllowRelay || AllowSensor);

                    addChildDevices = AllowNewModelUpdate || AllowMasterModel || AllowIntercom || AllowSpeaker || AllowRelay || AllowSensor;
                }
            }

            // addChildDevices is still false here unless the IP-device branch ran, which hides the
            // whole submenu for every other node.
            bmiAddChildDevice.Visibility        = ConvertToVisibility(addChildDevices);
        }

        /// <summary>
        /// Returns one of the five menus built in InitializeComponent; because they share item
        /// instances, a visibility set by the arrange methods applies in whichever menu is shown.
        /// </summary>
        protected override PopupMenu GetPopupMenu()
        {
            switch (viewType)
            {
                // DeviceNameView falls through so it shares the device menu with SystemView. Any
                // unlisted view gets no menu.
                case TeldaliaViewType.DeviceNameView:

                case TeldaliaViewType.SystemView:
                    return devicePopupMenu;

                case TeldaliaViewType.SystemCustomGroupView:
                    return groupPopupMenu;

                case TeldaliaViewType.SystemSiteView:
                    return sitePopupMenu;

                case TeldaliaViewType.ControlServerView:
                    return branelorPopupMenu;

                case TeldaliaViewType.InteropServerView:
                    return isPopupMenu;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Server add items come first, from license and count checks, then the IP-device and
        /// child-device submenus, then view-specific items; the base result is returned unchanged.
        /// </summary>
        protected override bool ArrangeAddMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query)
        {
            bmiAddInteropServer.Visibility       = ConvertToVisibility(CanRegisterIS());
            bmiAddMediaControlServer.Visibility  = ConvertToVisibility(CanRegisterBRANELOR());
            bmiAddStorageServer.Visibility       = ConvertToVisibility(CanRegisterSS());

            ArrangeIPDeviceMenuItems(treeNode);
            ArrangeChildDeviceMenuItems(treeNode);

            // Only group and site views switch their add items on, and only to Always; no other
            // view changes them here.
            switch (viewType)
            {
                case TeldaliaViewType.SystemCustomGroupView:
                    bmiAddCustomGroup.Visibility = BarItemVisibility.Always;
                    break;

                case TeldaliaViewType.SystemSiteView :
                    bmiAddSite.Visibility        = BarItemVisibility.Always;
                    bmiAddSiteGroup.Visibility   = BarItemVisibility.Always;
                    break;
            }

            return base.ArrangeAddMenuItems(treeNode, parentNode, query);
        }

        /// <summary>
        /// Counts existing Server entities whose ServerType is MediaControlServer. In a package
        /// installation adding is allowed only while the count is 0; otherwise it is allowed while
        /// the count is 0 or 1. For example, with one server already present, a package
        /// installation gives 1 &lt;= 0, which is false, and any other installation gives 1 &lt;=
        /// 1, which is true.
        /// </summary>
        private bool CanRegisterBRANELOR()
        {
            SortedBindingList<Server>      serverList = DataModel                                   .GetEntityList<Server>()                      .Filter("ServerType", ServerType.MediaControlServer);

            return serverList.Count <= (DataModel.SystemSettings.General_IsPackageType ? 0 : 1);
        }

        /// <summary>
        /// Delegates to the license manager; the same flag decides whether a disabled storage
        /// server may be enabled in ArrangeEditMenuItems.
        /// </summary>
        private bool CanRegisterSS()
        {
            return DataModel.LicenseManager.CanMakeEnableSS;
        }

        private bool CanRegisterIS()
        {
            // Without an IMS license from GetPelneliaLicense, the add-server item stays hidden.
            License pelneliaLicense = DataModel.LicenseManager.GetPelneliaLicense(LicenseKinds.IMS);

            if (pelneliaLicense == null)
                return false;

            // The cast through object compiles whatever the static type of Capacity is, but throws
            // InvalidCastException at run time if the capacity is not an IMSLicenseCapacity.
            return ((IMSLicenseCapacity)(object)pelneliaLicense.Capacity).CanMakeEnableServer;
        }

        /// <summary>
        /// Sets edit items from the node type. The server-info-for-all item and the password item
        /// depend only on global state, so they are set even when no node is selected.
        /// </summary>
        protected override bool ArrangeEditMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query)
        {
            // More than one storage server is needed for this item; with 0 or 1 it stays hidden.
            bmiAllServerInfo.Visibility = ConvertToVisibility(DataModel.StorageServers.Count > 1);
            bmiUpdateDevicePasswords.Visibility = ConvertToVisibility(DataModel.SystemSettings.HealthCheck_ChangeDevicePassword);

            if (treeNode != null)
            {
                switch (treeNode.GetNodeType())
                {
                    // Remote gateways get no edit items of their own.
                    case TeldaliaNodeType.RemoteGateway:
                    {
                        break;
                    }
                    case TeldaliaNodeType.StorageServer:
                    {
                        // The node is cast with as and then dereferenced, so a StorageServer node
                        // is expected to be a Server instance.
                        Server      server      = treeNode as Server;

                        bmiServerInfo.Visibility    = BarItemVisibility.Always;
                        bmiRemoteDesktop.Visibility = BarItemVisibility.Always;
                        // VNC link visibility depends on finding a local viewer executable,
                        // checked each time the menu is arranged.
                        bmiVNCLink.Visibility       = ConvertToVisibility(HasVncViewer());

                        // An enabled server can always be disabled; a disabled one can be enabled
                        // only when the license allows another storage server.
                        if (server.Enabled)
                        {
                            bmiDisableItem.Visibility = BarItemVisibility.Always;
                        }
                        else if (DataModel.LicenseManager.CanMakeEnableSS)
                        {
                            bmiEnableItem.Visibility  = BarItemVisibility.Always;
                        }

                        break;
                    }

                    case TeldaliaNodeType.InteropServer:
                    {
                        bmiRemoteDesktop.Visibility = BarItemVisibility.Always;
                        bmiVNCLink.Visibility       = ConvertToVisibility(HasVncViewer());

                        break;
                    }

                    case TeldaliaNodeType.IPCamera:
                    case TeldaliaNodeType.AnalogCamera:
                    case TeldaliaNodeType.VideoServer:
                    case TeldaliaNodeType.DVR:
                    {
                        // Direct cast: these node types are expected to be Device instances, and
                        // any other type throws InvalidCastException.
                        Device          device      = (Device)treeNode;

                        // == Fill Device Editing Menu ==
                        if (device.IsIPDevice)
                        {
                            // 1. Settings for Connect/Disconnect and Update
                            if (device.StorageServerID <= 0)
                            {
                                // A device with no storage server assigned (StorageServerID <= 0)
                                // is driven locally: a running stream on session 0 offers
                                // Disconnect and Setup, otherwise Connect. Session 0 matches the
                                // session that bmiDisconnect closes.
                                if (VideoManager.IsStreamSourceStarted(0, device))
                                {
                                    bmiDisconnect.Visibility            = BarItemVisibility.Always;
                                    bmiSetup.Visibility                 = BarItemVisibility.Always;
                                }
                                else
                                {
                                    bmiConnect.Visibility               = BarItemVisibility.Always;
                                }
                            }
                            else if (Settings.Default.UseDeviceReconnection)
                            {
                                // Devices attached to a storage server get Reconnect and Kill
                                // Process instead, but only when the UseDeviceReconnection setting
                                // is on.
                                bmiReconnect.Visibility                 = BarItemVisibility.Always;
                                bmiKillProcess.Visibility               = BarItemVisibility.Always;
                            }

                            bmiDeviceCopy.Visibility                    = BarItemVisibility.Always;
                            bmiCheckPing.Visibility                     = BarItemVisibility.Always;

                            // 2. Setting config URL
                            bmiWebSite.Visibility                       = BarItemVisibility.Always;
                        }

                        // 3. IO Device does not contain Camera-Model
                        if (device.IsCamera)
                        {
                            // Only camera devices get enable or disable here; enabling also needs
                            // the license to allow one more camera.
                            if (device.Enabled)
                            {
                                bmiDisableItem.Visibility               = BarItemVisibility.Always;
                            }
                            else if (DataModel.LicenseManager.CanMakeEnableCamera)
                            {
                                bmiEnableItem.Visibility                = BarItemVisibility.Always;
                            }
                        }

                        break;
                    }

                    case TeldaliaNodeType.Site:
                    {
                        Site    site    = treeNode as Site;

                        // Set Top appears only for a site that already sits under a custom group
                        // (CustomGroupID > 0).
                        bmiSetTop.Visibility                            = ConvertToVisibility(site.CustomGroupID > 0);

                        break;
                    }

                    case TeldaliaNodeType.CustomGroup:
                    case TeldaliaNodeType.SiteGroup:
                    {
                        // Both group node types are read as CustomGroup; Set Top needs a parent
                        // group (ParentCustomGroupID > 0).
                        CustomGroup     customGroup     = treeNode as CustomGroup;
                        bmiSetTop.Visibility            = ConvertToVisibility(customGroup.ParentCustomGroupID > 0);
                        break;
                    }
                }
            }
            
            // The base call runs after this class has set its items, and its result is what the
            // caller receives.
            return base.ArrangeEditMenuItems(treeNode, parentNode, query);
        }

        /// <summary>
        /// Decides whether the delete item shows and builds its caption. No node, or a group node,
        /// returns false at once, without calling the base class.
        /// </summary>
        protected override bool ArrangeDeleteMenuItems(ITeldaliaTreeNode treeNode, ITeldaliaTreeNode parentNode, bool query)
        {
            if (treeNode == null)
                return false;

            if (treeNode is IGroupNode)
                return false;

            switch (treeNode.GetNodeType())
            {
                case TeldaliaNodeType.StorageServer:
                {
                    Server      server      = treeNode as Server;

                    // A storage server can be removed only when it has storage-server data and no
                    // child devices under it.
                    bmiDeleteItem.Visibility = ConvertToVisibility(server != null && server.StorageServer != null && !server.StorageServer.HasChildDevices);
                    break;
                }

                case TeldaliaNodeType.MediaControlServer:
                {
                    Server      server      = treeNode as Server;

                    // A media control server can be removed unless it is the gateway one.
                    bmiDeleteItem.Visibility = ConvertToVisibility(!server.IsGatewayBRANELOR);
                    break;
                }

                case TeldaliaNodeType.InteropServer:
                {
                    // The interop server can be removed only when the license is not a bundle.
                    bmiDeleteItem.Visibility = ConvertToVisibility(!DataModel.LicenseManager.IsBundle);
                    break;
                }

                default:
                {
                    bmiDeleteItem.Visibility = BarItemVisibility.Always;
                    break;
                }
            }

            // The caption is rewritten only for a visible item; for example, if RemoveItem held
            // "Remove" and the node showed "Cam 1", the caption becomes "Remove 'Cam 1'".
            if (bmiDeleteItem.Visibility == BarItemVisibility.Always)
            {
                bmiDeleteItem.Caption = string.Format("{0} '{1}'", Resources.RemoveItem, treeNode.DisplayText);
            }

            return base.ArrangeDeleteMenuItems(treeNode, parentNode, query);
        }

        /// <summary>
        /// Visibility-only check; the found path is discarded.
        /// </summary>
        private bool HasVncViewer()
        {
            string exePath = String.Empty;
            return HasVncViewer(ref exePath);
        }

        /// <summary>
        /// Looks for a VNC viewer and returns its full path in exePath. exePath is reset to empty
        /// first, so on false it is always empty. The installed viewer is tried first, then a copy
        /// named "VNC Viewer.exe" in the application's startup folder.
        /// </summary>
        private bool HasVncViewer(ref string exePath)
        {
            exePath = string.Empty;

            string path = String.Empty;

            try
            {
                // A 64-bit process has 8-byte pointers; a 32-bit process on a 64-bit OS has
                // PROCESSOR_ARCHITEW6432 set. Either way ProgramW6432 names the 64-bit program
                // folder, and ProgramFiles is the second choice.
                if (IntPtr.Size == 8 || !String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
                {
                    // 64 bit operating system
                    string programW6432Folder = Environment.GetEnvironmentVariable("ProgramW6432");
                    path = String.Format(@"{0}\RealVNC\VNC Viewer\vncviewer.exe", programW6432Folder);
                    if (!File.Exists(path))
                    {
                        string programFilesFolder = Environment.GetEnvironmentVariable("ProgramFiles");
                        path = String.Format(@"{0}\RealVNC\VNC Viewer\vncviewer.exe", programFilesFolder);
                    }
                }
                else
                {
                    // 32 bit operating system
                    string programFilesFolder = Environment.GetEnvironmentVariable("ProgramFiles");
                    path = String.Format(@"{0}\RealVNC\VNC Viewer\vncviewer.exe", programFilesFolder);
                }
            }
            catch (Exception err)
            {
                LogWriter.WriteLogEntry(err);
                return false;
            }

            // The startup-folder fallback covers a missing installed viewer and an empty path
            // alike.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                path = Application.StartupPath + @"\VNC Viewer.exe";

                if (!File.Exists(path))
                    return false;
            }
                    
            exePath = path;

            return true;
        }

        /// <summary>
        /// Each menu's Popup and CloseUp events are wired to a pair of these handlers in
        /// InitializeComponent, and every pair forwards to the same two base notifications.
        /// </summary>
        private void devicePopupMenu_Popup(object sender, EventArgs e)
        {
            OnPopupMenuOpened();
        }

        private void devicePopupMenu_CloseUp(object sender, EventArgs e)
        {
            OnPopupMenuClosed();
        }

        private void groupPopupMenu_Popup(object sender, EventArgs e)
        {
            OnPopupMenuOpened();
        }
        private void groupPopupMenu_CloseUp(object sender, EventArgs e)
        {
            OnPopupMenuClosed();
        }

        private void sitePopupMenu_Popup(object sender, EventArgs e)
        {
            OnPopupMenuOpened();
        }

        private void sitePopupMenu_CloseUp(object sender, EventArgs e)
        {
            OnPopupMenuClosed();
        }


        private void branelorPopupMenu_Popup(object sender, EventArgs e)
        {
            OnPopupMenuOpened();
        }

        private void branelorPopupMenu_CloseUp(object sender, EventArgs e)
        {
            OnPopupMenuClosed();
        }

        private void isPopupMenu_Popup(object sender, EventArgs e)
        {
            OnPopupMenuOpened();
        }

        private void isPopupMenu_CloseUp(object sender, EventArgs e)
        {
            OnPopupMenuClosed();
        }

        #endregion Popup

        #region bmiAdd
        /// <summary>
        /// Server add items pass no parent node, so the new server is created without tree context.
        /// </summary>
        private void bmiAddMediaControlServer_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Server), TeldaliaNodeType.MediaControlServer));
        }

        private void bmiAddStorageServer_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Server), TeldaliaNodeType.StorageServer));
        }

        private void bmiAddInteropServer_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Server), TeldaliaNodeType.InteropServer));
        }

        /// <summary>
        /// Device add items pass the selected node as context for the new device. This item
        /// requests node type DVR and bmiAddDVR requests VideoServer, so the captions and types are
        /// crossed.
        /// </summary>
        private void bmiAddVideoServer_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.DVR, selectedTreeNode));
        }

        private void bmiAddIPCamera_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.IPCamera, selectedTreeNode));
        }

        private void bmiAddDVR_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.VideoServer, selectedTreeNode));
        }

        /// <summary>
        /// The IP-range command carries no arguments and ignores the selection.
        /// </summary>
        private void bmiIPRange_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddIPDeviceByIPRange, null);
        }

        private void bmiAddAnalogCamera_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.AnalogCamera, selectedTreeNode));
        }

        private void bmiAddSensor_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.Sensor, selectedTreeNode));
        }

        private void bmiAddRelay_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.Relay, selectedTreeNode));
        }

        private void bmiAddAudio_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.AudioIn, selectedTreeNode));
        }

        private void bmiAddSpeaker_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.AudioOut, selectedTreeNode));
        }

        /// <summary>
        /// Passes the selected node itself rather than AddEntityCommandArgs.
        /// </summary>
        private void bmiAddMultipleDevices_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddMultipleDevices, selectedTreeNode);
        }
        
        /// <summary>
        /// The add-all items share one command and differ only in the child node type they request.
        /// </summary>
        private void bmiAllAnalogCameras_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddAllChildDevices, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.AnalogCamera, selectedTreeNode));
        }

        private void bmiAllSensors_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddAllChildDevices, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.Sensor, selectedTreeNode));
        }

        private void bmiAllRelays_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddAllChildDevices, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.Relay, selectedTreeNode));
        }

        private void bmiAllAudios_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddAllChildDevices, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.AudioIn, selectedTreeNode));
        }

        private void bmiAllSpeakers_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddAllChildDevices, new AddEntityCommandArgs(typeof(Device), TeldaliaNodeType.AudioOut, selectedTreeNode));
        }
        
        /// <summary>
        /// Uses the selected node's own type, so a node must be selected; GetNodeType on null would
        /// throw.
        /// </summary>
        private void bmiAddAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AddSpecificChildDevices, new AddEntityCommandArgs(typeof(Device), selectedTreeNode.GetNodeType(), selectedTreeNode));
        }

        /// <summary>
        /// Chooses the parent for a new custom group: none when nothing is selected or the node
        /// type is not listed, the selected group itself, or a selected device's custom group.
        /// </summary>
        private void bmiAddCustomGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedTreeNode == null)
                ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.CustomGroup));
            else
                switch (selectedTreeNode.GetNodeType())
                {
                    case TeldaliaNodeType.CustomGroup:
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.CustomGroup, selectedTreeNode));
                        break;

                    case TeldaliaNodeType.VideoServer:
                    case TeldaliaNodeType.DVR:
                    case TeldaliaNodeType.IPCamera:
                    case TeldaliaNodeType.AnalogCamera:
                    case TeldaliaNodeType.Relay:
                    case TeldaliaNodeType.Sensor:
                    case TeldaliaNodeType.AudioIn:
                    case TeldaliaNodeType.AudioOut:
                        // We need now to get the Custom Group for selected device
                        Device      device          = selectedTreeNode as Device;
                        // Dereferences the result of the as cast, so these node types are expected
                        // to be Device instances.
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.CustomGroup, device.CustomGroup));
                        break;

                    default:
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.CustomGroup));
                        break;
                }
        }

        /// <summary>
        /// Chooses the parent for a new site group: a selected site's custom group, the selected
        /// site group itself, or the group of a selected device's site, and none otherwise.
        /// </summary>
        private void bmiAddSiteGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedTreeNode == null)
                ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.SiteGroup));
            else
                switch (selectedTreeNode.GetNodeType())
                {
                    case TeldaliaNodeType.Site:
                        Site        site        = selectedTreeNode as Site;
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.SiteGroup, site.CustomGroup));
                        break;

                    case TeldaliaNodeType.SiteGroup:
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.SiteGroup, selectedTreeNode));
                        break;

                    case TeldaliaNodeType.VideoServer:
                    case TeldaliaNodeType.DVR:
                    case TeldaliaNodeType.IPCamera:
                    case TeldaliaNodeType.AnalogCamera:
                    case TeldaliaNodeType.Relay:
                    case TeldaliaNodeType.Sensor:
                    case TeldaliaNodeType.AudioIn:
                    case TeldaliaNodeType.AudioOut:
                        // We need now to get the Site Group for selected device
                        Device      deviceS     = selectedTreeNode as Device;
                        // A child device has no site of its own to use here, so its parent
                        // device's site is taken; a device without a site passes a null parent.
                        Site        deviceSite  = deviceS.ParentDevice == null ? deviceS.Site : deviceS.ParentDevice.Site;
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.SiteGroup, deviceSite == null ? null : deviceSite.CustomGroup));
                        break;
                    
                    default:
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(CustomGroup), TeldaliaNodeType.SiteGroup));
                        break;
                }
        }

        /// <summary>
        /// Same parent choice as bmiAddSiteGroup, but the command creates a Site entity.
        /// </summary>
        private void bmiAddSite_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedTreeNode == null)
                ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Site), TeldaliaNodeType.Site));
            else
                switch (selectedTreeNode.GetNodeType())
                {
                    case TeldaliaNodeType.Site:
                        Site        site        = selectedTreeNode as Site;
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Site), TeldaliaNodeType.Site, site.CustomGroup));
                        break;

                    case TeldaliaNodeType.SiteGroup:
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Site), TeldaliaNodeType.Site, selectedTreeNode));
                        break;

                    case TeldaliaNodeType.VideoServer:
                    case TeldaliaNodeType.DVR:
                    case TeldaliaNodeType.IPCamera:
                    case TeldaliaNodeType.AnalogCamera:
                    case TeldaliaNodeType.Relay:
                    case TeldaliaNodeType.Sensor:
                    case TeldaliaNodeType.AudioIn:
                    case TeldaliaNodeType.AudioOut:
                        // We need now to get the Site Group for selected device
                        Device      deviceS     = selectedTreeNode as Device;
                        Site        deviceSite  = deviceS.ParentDevice == null ? deviceS.Site : deviceS.ParentDevice.Site;
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Site), TeldaliaNodeType.Site, deviceSite == null ? null : deviceSite.CustomGroup));
                        break;
                    
                    default:
                        ExecuteCommand(CommandEnum.AddEntity, new AddEntityCommandArgs(typeof(Site), TeldaliaNodeType.Site));
                        break;
                }
        }
        #endregion bmiAdd

        #region Remote Desktop
        /// <summary>
        /// Only a Server node opens the form; it is shown modeless and centred, and this handler
        /// keeps no reference to it.
        /// </summary>
        private void bmiRemoteDesktopConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedTreeNode != null && selectedTreeNode is Server)
            {
                FormRemoteDesktopControl    remoteDesktop       = new FormRemoteDesktopControl();
                remoteDesktop.LoadData(selectedTreeNode as Server);
                remoteDesktop.StartPosition                     = FormStartPosition.CenterScreen;
                remoteDesktop.Show();
            }
        }

        private void bmiVNCLink_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedTreeNode != null && selectedTreeNode is Server)
            {
                string exePath = String.Empty;

                // Starts the found viewer with the server's IP as its only argument; without a
                // viewer the user gets a warning that names the startup-folder file.
                if (HasVncViewer(ref exePath))
                    Process.Start(new ProcessStartInfo(exePath) { Arguments = (selectedTreeNode as Server).IP });
                else
                    CustomMessageBox.Show(String.Format(Resources.FileNotFound, "VNC Viewer.exe"), Resources.FileNotFoundTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning );
            }
        }

        /// <summary>
        /// Opens the built-in VNC form for the server's IP; like the remote desktop form, it is
        /// modeless and not kept.
        /// </summary>
        private void bmiDirectVNC_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedTreeNode != null && selectedTreeNode is Server)
            {
                FormRemoteVNCControl        vncViewer           = new FormRemoteVNCControl();
                vncViewer.LoadData((selectedTreeNode as Server).IP);
                vncViewer.Show();
            }
        }

        #endregion Remote Desktop

        #region Server Info
        private void bmiServerInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.ServerInfo, selectedTreeNode);
        }

        private void bmiAllServerInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.AllServerInfo, selectedTreeNode);
        }
        #endregion Server Info

        #region Connect/Update
        /// <summary>
        /// The live session must be opened before the source starts.
        /// </summary>
        private void bmiConnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            Device device = selectedTreeNode as Device;

            VideoManager.OpenSessionForLive();
            VideoManager.StartLiveSource(device);
        }

        /// <summary>
        /// Stops the device's sources on the live session, then closes session 0, which
        /// ArrangeEditMenuItems checks to choose between Connect and Disconnect.
        /// </summary>
        private void bmiDisconnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            Device device = selectedTreeNode as Device;

            VideoManager.StopAllSource(VideoManager.GetLiveSessionID(), device);
            VideoManager.CloseSession(0);
        }

        /// <summary>
        /// Runs the device's setup program when the resource manager has one, passing the OEM code
        /// and the owning form's handle; otherwise it shows the VideoManager setup dialog.
        /// </summary>
        private void bmiSetup_ItemClick(object sender, ItemClickEventArgs e)
        {
            Device      device      = selectedTreeNode as Device;

            // A setup program still tracked from an earlier click is terminated by process ID
            // first, so at most one tracked setup process exists.
            if (deviceSetupProcess != null)
            {
                deviceResourceManager.TerminateProcess(deviceSetupProcess.Id);
                deviceSetupProcess = null;
            }

            if (deviceResourceManager.HaveFile(device, DeviceFileTypeEnum.Setup))
            {
                deviceSetupProcess = deviceResourceManager.Execute(device, DeviceFileTypeEnum.Setup, 
                    DataModel.SystemSettings.General_OEMCode, popupContainer.FindForm().Handle);
            }
            else
            {
                // Show Setup Dialog
                VideoManager.RunSetupDialog(device, popupContainer.FindForm().Handle);
            }
        }
        #endregion Connect/Update

        #region Enable/Disable
        /// <summary>
        /// Storage servers go through the EnableSS command and other nodes through EnableDevice;
        /// true asks for enabled, and bmiDisableItem sends false on the same paths.
        /// </summary>
        private void bmiEnableItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedTreeNode.GetNodeType() == TeldaliaNodeType.StorageServer)
                ExecuteCommand(CommandEnum.EnableSS, new EditEntityCommandArgs(selectedTreeNode, true));
            else
                ExecuteCommand(CommandEnum.EnableDevice, new EditEntityCommandArgs(selectedTreeNode, true));
        }

        private void bmiDisableItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (selectedTreeNode.GetNodeType() == TeldaliaNodeType.StorageServer)
                ExecuteCommand(CommandEnum.EnableSS, new EditEntityCommandArgs(selectedTreeNode, false));
            else
                ExecuteCommand(CommandEnum.EnableDevice, new EditEntityCommandArgs(selectedTreeNode, false));
        }
        #endregion Enable/Disable
        
        #region KillProcess
        /// <summary>
        /// Kill Process, Reconnect, Device Copy, Check Ping and Set Top each wrap the selected node
        /// in EditEntityCommandArgs and send their own command.
        /// </summary>
        private void bmiKillProcess_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.RequestKillProcess, new EditEntityCommandArgs(selectedTreeNode));
        }
        #endregion KillProcess
        
        #region Reconnect
        private void bmiReconnect_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.RequestDeviceReconnect, new EditEntityCommandArgs(selectedTreeNode));
        }
        #endregion Reconnect

        #region DeviceCopy
        private void bmiDeviceCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.DeviceCopy, new EditEntityCommandArgs(selectedTreeNode));
        }
        #endregion DeviceCopy

        #region Web Site
        /// <summary>
        /// Opens the configuration URL of the selected device, or of its parent device when the
        /// device is not an IP device; it stops quietly when there is no device or no URL.
        /// </summary>
        private void bmiWebSite_ItemClick(object sender, ItemClickEventArgs e)
        {
            Device      device      = selectedTreeNode as Device;

            if (device == null)
                return;

            if(!device.IsIPDevice)
                device = device.ParentDevice;

            if (device == null)
                return;

            if (string.IsNullOrEmpty(device.ConfigURL))
                return;

            // The URL is passed as the command-line argument to iexplore.exe.
            Process.Start(new ProcessStartInfo("iexplore.exe", device.ConfigURL));
        }

        #endregion Web Site

        #region CheckPing
        private void bmiCheckPing_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.CheckPING, new EditEntityCommandArgs(selectedTreeNode));
        }
        #endregion CheckPing

        #region SetTop
        private void bmiSetTop_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.SetTop, new EditEntityCommandArgs(selectedTreeNode));
        }
        #endregion SetTop

        #region UpdateDevicePasswords
        /// <summary>
        /// The page gets the config manager before LoadData is called; the dialog is modal, and it
        /// is disposed after ShowDialog returns.
        /// </summary>
        private void bmiUpdateDevicePasswords_ItemClick(object sender, ItemClickEventArgs e)
        {
            PopupForm                       popup       = new PopupForm();
            Pages.PopupPages.PageChangeDevicePasswords popupPage    = new Pages.PopupPages.PageChangeDevicePasswords();

            popupPage.InitConfigPage                     (ConfigManager);
            popupPage.LoadData                           ();
            popup       .FormBorderStyle                 = FormBorderStyle.Sizable;
            popup       .MaximizeBox                     = true;
            popup       .LoadConfigPage                  (popupPage); 
            popup       .Text                            = Resources.ChangeDevicePassword;
            popup       .ShowDialog                      ();
            popup       .Dispose                         ();
        }

        #endregion UpdateDevicePasswords

        #region bmiDelete
        /// <summary>
        /// Deletion uses DeleteEntityCommandArgs; the menu item is shown only when
        /// ArrangeDeleteMenuItems allowed it.
        /// </summary>
        private void bmiDeleteItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExecuteCommand(CommandEnum.DeleteEntity, new DeleteEntityCommandArgs(selectedTreeNode));
        }
        #endregion bmiDelete

        /// <summary>
        /// Device processes are terminated first, whatever the value of disposing; designer
        /// components are disposed only on an explicit dispose, then the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }



        /// <summary>
        /// Designer setup. It creates the bar manager and all items with fixed Ids, nests child
        /// items in the IP-device, child-device and remote-desktop submenus, and links shared items
        /// into the five popup menus with group separators. The Tag values "Add" and "Delete" mark
        /// items by role. Captions come from the class resources, which is why the constructor
        /// applies its OEM overrides after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemTreePopupHandler));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bmiAddMediaControlServer = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddStorageServer = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddInteropServer = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddIPDevice = new DevExpress.XtraBars.BarSubItem();
            this.bmiAddVideoServer = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddIPCamera = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddDVR = new DevExpress.XtraBars.BarButtonItem();
            this.bmiIPRange = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddChildDevice = new DevExpress.XtraBars.BarSubItem();
            this.bmiAddAnalogCamera = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddSensor = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddRelay = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddAudio = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddSpeaker = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddMultipleDevices = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAllAnalogCameras = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAllSensors = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAllRelays = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAllAudios = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAllSpeakers = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddAll = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddCustomGroup = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddSiteGroup = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAddSite = new DevExpress.XtraBars.BarButtonItem();
            this.bmiRemoteDesktop = new DevExpress.XtraBars.BarSubItem();
            this.bmiRemoteDesktopConnect = new DevExpress.XtraBars.BarButtonItem();
            this.bmiVNCLink = new DevExpress.XtraBars.BarButtonItem();
            this.bmiDirectVNC = new DevExpress.XtraBars.BarButtonItem();
            this.bmiServerInfo = new DevExpress.XtraBars.BarButtonItem();
            this.bmiAllServerInfo = new DevExpress.XtraBars.BarButtonItem();
            this.bmiConnect = new DevExpress.XtraBars.BarButtonItem();
            this.bmiDisconnect = new DevExpress.XtraBars.BarButtonItem();
            this.bmiSetup = new DevExpress.XtraBars.BarButtonItem();
            this.bmiEnableItem = new DevExpress.XtraBars.BarButtonItem();
            this.bmiDisableItem = new DevExpress.XtraBars.BarButtonItem();
            this.bmiKillProcess = new DevExpress.XtraBars.BarButtonItem();
            this.bmiReconnect = new DevExpress.XtraBars.BarButtonItem();
            this.bmiDeviceCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bmiWebSite = new DevExpress.XtraBars.BarButtonItem();
            this.bmiCheckPing = new DevExpress.XtraBars.BarButtonItem();
            this.bmiSetTop = new DevExpress.XtraBars.BarButtonItem();
            this.bmiUpdateDevicePasswords = new DevExpress.XtraBars.BarButtonItem();
            this.bmiDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.devicePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.groupPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.sitePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.branelorPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.isPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sitePopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.branelorPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bmiAddMediaControlServer,
            this.bmiAddStorageServer,
            this.bmiAddInteropServer,
            this.bmiAddIPDevice,
            this.bmiAddChildDevice,
            this.bmiAddVideoServer,
            this.bmiAddIPCamera,
            this.bmiAddDVR,
            this.bmiIPRange,
            this.bmiAddAnalogCamera,
            this.bmiAddSensor,
            this.bmiAddRelay,
            this.bmiAddAudio,
            this.bmiAddSpeaker,
            this.bmiAddMultipleDevices,
            this.bmiAllAnalogCameras,
            this.bmiAllSensors,
            this.bmiAllRelays,
            this.bmiAllAudios,
            this.bmiAllSpeakers,
            this.bmiAddAll,
            this.bmiAddCustomGroup,
            this.bmiAddSiteGroup,
            this.bmiAddSite,
            this.bmiRemoteDesktop,
            this.bmiRemoteDesktopConnect,
            this.bmiVNCLink,
            this.bmiDirectVNC,
            this.bmiServerInfo,
            this.bmiAllServerInfo,
            this.bmiConnect,
            this.bmiDisconnect,
            this.bmiSetup,
            this.bmiEnableItem,
            this.bmiDisableItem,
            this.bmiKillProcess,
            this.bmiReconnect,
            this.bmiDeviceCopy,
            this.bmiWebSite,
            this.bmiCheckPing,
            this.bmiSetTop,
            this.bmiUpdateDevicePasswords,
            this.bmiDeleteItem});
            this.barManager1.MaxItemId = 48;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // bmiAddMediaControlServer
            // 
            resources.ApplyResources(this.bmiAddMediaControlServer, "bmiAddMediaControlServer");
            this.bmiAddMediaControlServer.Id = 0;
            this.bmiAddMediaControlServer.Name = "bmiAddMediaControlServer";
            this.bmiAddMediaControlServer.Tag = "Add";
            this.bmiAddMediaControlServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddMediaControlServer_ItemClick);
            // 
            // bmiAddStorageServer
            // 
            resources.ApplyResources(this.bmiAddStorageServer, "bmiAddStorageServer");
            this.bmiAddStorageServer.Id = 1;
            this.bmiAddStorageServer.Name = "bmiAddStorageServer";
            this.bmiAddStorageServer.Tag = "Add";
            this.bmiAddStorageServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddStorageServer_ItemClick);
            // 
            // bmiAddInteropServer
            // 
            resources.ApplyResources(this.bmiAddInteropServer, "bmiAddInteropServer");
            this.bmiAddInteropServer.Id = 2;
            this.bmiAddInteropServer.Name = "bmiAddInteropServer";
            this.bmiAddInteropServer.Tag = "Add";
            this.bmiAddInteropServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddInteropServer_ItemClick);
            // 
            // bmiAddIPDevice
            // 
            resources.ApplyResources(this.bmiAddIPDevice, "bmiAddIPDevice");
            this.bmiAddIPDevice.Id = 3;
            this.bmiAddIPDevice.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddVideoServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddIPCamera),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddDVR),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiIPRange, true)});
            this.bmiAddIPDevice.Name = "bmiAddIPDevice";
            this.bmiAddIPDevice.Tag = "Add";
            // 
            // bmiAddVideoServer
            // 
            resources.ApplyResources(this.bmiAddVideoServer, "bmiAddVideoServer");
            this.bmiAddVideoServer.Id = 5;
            this.bmiAddVideoServer.Name = "bmiAddVideoServer";
            this.bmiAddVideoServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddVideoServer_ItemClick);
            // 
            // bmiAddIPCamera
            // 
            resources.ApplyResources(this.bmiAddIPCamera, "bmiAddIPCamera");
            this.bmiAddIPCamera.Id = 6;
            this.bmiAddIPCamera.Name = "bmiAddIPCamera";
            this.bmiAddIPCamera.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddIPCamera_ItemClick);
            // 
            // bmiAddDVR
            // 
            resources.ApplyResources(this.bmiAddDVR, "bmiAddDVR");
            this.bmiAddDVR.Id = 7;
            this.bmiAddDVR.Name = "bmiAddDVR";
            this.bmiAddDVR.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddDVR_ItemClick);
            // 
            // bmiIPRange
            // 
            resources.ApplyResources(this.bmiIPRange, "bmiIPRange");
            this.bmiIPRange.Id = 8;
            this.bmiIPRange.Name = "bmiIPRange";
            this.bmiIPRange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiIPRange_ItemClick);
            // 
            // bmiAddChildDevice
            // 
            resources.ApplyResources(this.bmiAddChildDevice, "bmiAddChildDevice");
            this.bmiAddChildDevice.Id = 4;
            this.bmiAddChildDevice.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddAnalogCamera),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddSensor),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddRelay),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddAudio),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddSpeaker),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddMultipleDevices),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAllAnalogCameras, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAllSensors),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAllRelays),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAllAudios),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAllSpeakers),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddAll, true)});
            this.bmiAddChildDevice.Name = "bmiAddChildDevice";
            this.bmiAddChildDevice.Tag = "Add";
            // 
            // bmiAddAnalogCamera
            // 
            resources.ApplyResources(this.bmiAddAnalogCamera, "bmiAddAnalogCamera");
            this.bmiAddAnalogCamera.Id = 9;
            this.bmiAddAnalogCamera.Name = "bmiAddAnalogCamera";
            this.bmiAddAnalogCamera.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddAnalogCamera_ItemClick);
            // 
            // bmiAddSensor
            // 
            resources.ApplyResources(this.bmiAddSensor, "bmiAddSensor");
            this.bmiAddSensor.Id = 10;
            this.bmiAddSensor.Name = "bmiAddSensor";
            this.bmiAddSensor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddSensor_ItemClick);
            // 
            // bmiAddRelay
            // 
            resources.ApplyResources(this.bmiAddRelay, "bmiAddRelay");
            this.bmiAddRelay.Id = 11;
            this.bmiAddRelay.Name = "bmiAddRelay";
            this.bmiAddRelay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddRelay_ItemClick);
            // 
            // bmiAddAudio
            // 
            resources.ApplyResources(this.bmiAddAudio, "bmiAddAudio");
            this.bmiAddAudio.Id = 12;
            this.bmiAddAudio.Name = "bmiAddAudio";
            this.bmiAddAudio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddAudio_ItemClick);
            // 
            // bmiAddSpeaker
            // 
            resources.ApplyResources(this.bmiAddSpeaker, "bmiAddSpeaker");
            this.bmiAddSpeaker.Id = 13;
            this.bmiAddSpeaker.Name = "bmiAddSpeaker";
            this.bmiAddSpeaker.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddSpeaker_ItemClick);
            // 
            // bmiAddMultipleDevices
            // 
            resources.ApplyResources(this.bmiAddMultipleDevices, "bmiAddMultipleDevices");
            this.bmiAddMultipleDevices.Id = 14;
            this.bmiAddMultipleDevices.Name = "bmiAddMultipleDevices";
            this.bmiAddMultipleDevices.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddMultipleDevices_ItemClick);
            // 
            // bmiAllAnalogCameras
            // 
            resources.ApplyResources(this.bmiAllAnalogCameras, "bmiAllAnalogCameras");
            this.bmiAllAnalogCameras.Id = 15;
            this.bmiAllAnalogCameras.Name = "bmiAllAnalogCameras";
            this.bmiAllAnalogCameras.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAllAnalogCameras_ItemClick);
            // 
            // bmiAllSensors
            // 
            resources.ApplyResources(this.bmiAllSensors, "bmiAllSensors");
            this.bmiAllSensors.Id = 16;
            this.bmiAllSensors.Name = "bmiAllSensors";
            this.bmiAllSensors.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAllSensors_ItemClick);
            // 
            // bmiAllRelays
            // 
            resources.ApplyResources(this.bmiAllRelays, "bmiAllRelays");
            this.bmiAllRelays.Id = 17;
            this.bmiAllRelays.Name = "bmiAllRelays";
            this.bmiAllRelays.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAllRelays_ItemClick);
            // 
            // bmiAllAudios
            // 
            resources.ApplyResources(this.bmiAllAudios, "bmiAllAudios");
            this.bmiAllAudios.Id = 18;
            this.bmiAllAudios.Name = "bmiAllAudios";
            this.bmiAllAudios.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAllAudios_ItemClick);
            // 
            // bmiAllSpeakers
            // 
            resources.ApplyResources(this.bmiAllSpeakers, "bmiAllSpeakers");
            this.bmiAllSpeakers.Id = 19;
            this.bmiAllSpeakers.Name = "bmiAllSpeakers";
            this.bmiAllSpeakers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAllSpeakers_ItemClick);
            // 
            // bmiAddAll
            // 
            resources.ApplyResources(this.bmiAddAll, "bmiAddAll");
            this.bmiAddAll.Id = 20;
            this.bmiAddAll.Name = "bmiAddAll";
            this.bmiAddAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddAll_ItemClick);
            // 
            // bmiAddCustomGroup
            // 
            resources.ApplyResources(this.bmiAddCustomGroup, "bmiAddCustomGroup");
            this.bmiAddCustomGroup.Id = 21;
            this.bmiAddCustomGroup.Name = "bmiAddCustomGroup";
            this.bmiAddCustomGroup.Tag = "Add";
            this.bmiAddCustomGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddCustomGroup_ItemClick);
            // 
            // bmiAddSiteGroup
            // 
            resources.ApplyResources(this.bmiAddSiteGroup, "bmiAddSiteGroup");
            this.bmiAddSiteGroup.Id = 22;
            this.bmiAddSiteGroup.Name = "bmiAddSiteGroup";
            this.bmiAddSiteGroup.Tag = "Add";
            this.bmiAddSiteGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddSiteGroup_ItemClick);
            // 
            // bmiAddSite
            // 
            resources.ApplyResources(this.bmiAddSite, "bmiAddSite");
            this.bmiAddSite.Id = 23;
            this.bmiAddSite.Name = "bmiAddSite";
            this.bmiAddSite.Tag = "Add";
            this.bmiAddSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAddSite_ItemClick);
            // 
            // bmiRemoteDesktop
            // 
            resources.ApplyResources(this.bmiRemoteDesktop, "bmiRemoteDesktop");
            this.bmiRemoteDesktop.Id = 24;
            this.bmiRemoteDesktop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRemoteDesktopConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiVNCLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDirectVNC)});
            this.bmiRemoteDesktop.Name = "bmiRemoteDesktop";
            // 
            // bmiRemoteDesktopConnect
            // 
            resources.ApplyResources(this.bmiRemoteDesktopConnect, "bmiRemoteDesktopConnect");
            this.bmiRemoteDesktopConnect.Id = 25;
            this.bmiRemoteDesktopConnect.Name = "bmiRemoteDesktopConnect";
            this.bmiRemoteDesktopConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiRemoteDesktopConnect_ItemClick);
            // 
            // bmiVNCLink
            // 
            resources.ApplyResources(this.bmiVNCLink, "bmiVNCLink");
            this.bmiVNCLink.Id = 26;
            this.bmiVNCLink.Name = "bmiVNCLink";
            this.bmiVNCLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiVNCLink_ItemClick);
            // 
            // bmiDirectVNC
            // 
            resources.ApplyResources(this.bmiDirectVNC, "bmiDirectVNC");
            this.bmiDirectVNC.Id = 27;
            this.bmiDirectVNC.Name = "bmiDirectVNC";
            this.bmiDirectVNC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDirectVNC_ItemClick);
            // 
            // bmiServerInfo
            // 
            resources.ApplyResources(this.bmiServerInfo, "bmiServerInfo");
            this.bmiServerInfo.Id = 28;
            this.bmiServerInfo.Name = "bmiServerInfo";
            this.bmiServerInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiServerInfo_ItemClick);
            // 
            // bmiAllServerInfo
            // 
            resources.ApplyResources(this.bmiAllServerInfo, "bmiAllServerInfo");
            this.bmiAllServerInfo.Id = 29;
            this.bmiAllServerInfo.Name = "bmiAllServerInfo";
            this.bmiAllServerInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiAllServerInfo_ItemClick);
            // 
            // bmiConnect
            // 
            resources.ApplyResources(this.bmiConnect, "bmiConnect");
            this.bmiConnect.Id = 30;
            this.bmiConnect.Name = "bmiConnect";
            this.bmiConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiConnect_ItemClick);
            // 
            // bmiDisconnect
            // 
            resources.ApplyResources(this.bmiDisconnect, "bmiDisconnect");
            this.bmiDisconnect.Id = 31;
            this.bmiDisconnect.Name = "bmiDisconnect";
            this.bmiDisconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDisconnect_ItemClick);
            // 
            // bmiSetup
            // 
            resources.ApplyResources(this.bmiSetup, "bmiSetup");
            this.bmiSetup.Id = 32;
            this.bmiSetup.Name = "bmiSetup";
            this.bmiSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiSetup_ItemClick);
            // 
            // bmiEnableItem
            // 
            resources.ApplyResources(this.bmiEnableItem, "bmiEnableItem");
            this.bmiEnableItem.Id = 33;
            this.bmiEnableItem.Name = "bmiEnableItem";
            this.bmiEnableItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiEnableItem_ItemClick);
            // 
            // bmiDisableItem
            // 
            resources.ApplyResources(this.bmiDisableItem, "bmiDisableItem");
            this.bmiDisableItem.Id = 34;
            this.bmiDisableItem.Name = "bmiDisableItem";
            this.bmiDisableItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDisableItem_ItemClick);
            // 
            // bmiKillProcess
            // 
            resources.ApplyResources(this.bmiKillProcess, "bmiKillProcess");
            this.bmiKillProcess.Id = 35;
            this.bmiKillProcess.Name = "bmiKillProcess";
            this.bmiKillProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiKillProcess_ItemClick);
            // 
            // bmiReconnect
            // 
            resources.ApplyResources(this.bmiReconnect, "bmiReconnect");
            this.bmiReconnect.Id = 36;
            this.bmiReconnect.Name = "bmiReconnect";
            this.bmiReconnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiReconnect_ItemClick);
            // 
            // bmiDeviceCopy
            // 
            resources.ApplyResources(this.bmiDeviceCopy, "bmiDeviceCopy");
            this.bmiDeviceCopy.Id = 37;
            this.bmiDeviceCopy.Name = "bmiDeviceCopy";
            this.bmiDeviceCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDeviceCopy_ItemClick);
            // 
            // bmiWebSite
            // 
            resources.ApplyResources(this.bmiWebSite, "bmiWebSite");
            this.bmiWebSite.Id = 38;
            this.bmiWebSite.Name = "bmiWebSite";
            this.bmiWebSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiWebSite_ItemClick);
            // 
            // bmiCheckPing
            // 
            resources.ApplyResources(this.bmiCheckPing, "bmiCheckPing");
            this.bmiCheckPing.Id = 39;
            this.bmiCheckPing.Name = "bmiCheckPing";
            this.bmiCheckPing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiCheckPing_ItemClick);
            // 
            // bmiSetTop
            // 
            resources.ApplyResources(this.bmiSetTop, "bmiSetTop");
            this.bmiSetTop.Id = 40;
            this.bmiSetTop.Name = "bmiSetTop";
            this.bmiSetTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiSetTop_ItemClick);
            // 
            // bmiUpdateDevicePasswords
            // 
            resources.ApplyResources(this.bmiUpdateDevicePasswords, "bmiUpdateDevicePasswords");
            this.bmiUpdateDevicePasswords.Id = 41;
            this.bmiUpdateDevicePasswords.Name = "bmiUpdateDevicePasswords";
            this.bmiUpdateDevicePasswords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiUpdateDevicePasswords_ItemClick);
            // 
            // bmiDeleteItem
            // 
            resources.ApplyResources(this.bmiDeleteItem, "bmiDeleteItem");
            this.bmiDeleteItem.Id = 42;
            this.bmiDeleteItem.Name = "bmiDeleteItem";
            this.bmiDeleteItem.Tag = "Delete";
            this.bmiDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bmiDeleteItem_ItemClick);
            // 
            // devicePopupMenu
            // 
            this.devicePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddStorageServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddIPDevice, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddChildDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRemoteDesktop, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiServerInfo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAllServerInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiKillProcess),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiReconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiWebSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiCheckPing),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiEnableItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisableItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeviceCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiUpdateDevicePasswords),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeleteItem, true)});
            this.devicePopupMenu.Manager = this.barManager1;
            this.devicePopupMenu.Name = "devicePopupMenu";
            this.devicePopupMenu.CloseUp += new System.EventHandler(this.devicePopupMenu_CloseUp);
            this.devicePopupMenu.Popup += new System.EventHandler(this.devicePopupMenu_Popup);
            // 
            // groupPopupMenu
            // 
            this.groupPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddCustomGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiConnect, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiKillProcess, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiReconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiWebSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiCheckPing),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiEnableItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisableItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiSetTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeleteItem, true)});
            this.groupPopupMenu.Manager = this.barManager1;
            this.groupPopupMenu.Name = "groupPopupMenu";
            this.groupPopupMenu.CloseUp += new System.EventHandler(this.groupPopupMenu_CloseUp);
            this.groupPopupMenu.Popup += new System.EventHandler(this.groupPopupMenu_Popup);
            // 
            // sitePopupMenu
            // 
            this.sitePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddSiteGroup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddIPDevice, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddChildDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRemoteDesktop, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiKillProcess, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiReconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiWebSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiCheckPing),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiEnableItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisableItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiSetTop),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeleteItem, true)});
            this.sitePopupMenu.Manager = this.barManager1;
            this.sitePopupMenu.Name = "sitePopupMenu";
            this.sitePopupMenu.CloseUp += new System.EventHandler(this.sitePopupMenu_CloseUp);
            this.sitePopupMenu.Popup += new System.EventHandler(this.sitePopupMenu_Popup);
            // 
            // branelorPopupMenu
            // 
            this.branelorPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddMediaControlServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRemoteDesktop, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeleteItem, true)});
            this.branelorPopupMenu.Manager = this.barManager1;
            this.branelorPopupMenu.Name = "branelorPopupMenu";
            this.branelorPopupMenu.CloseUp += new System.EventHandler(this.branelorPopupMenu_CloseUp);
            this.branelorPopupMenu.Popup += new System.EventHandler(this.branelorPopupMenu_Popup);
            // 
            // isPopupMenu
            // 
            this.isPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddInteropServer),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddIPDevice, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiAddChildDevice),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiRemoteDesktop, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiConnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiKillProcess, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiReconnect),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiWebSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiCheckPing),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiEnableItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDisableItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeviceCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bmiDeleteItem, true)});
            this.isPopupMenu.Manager = this.barManager1;
            this.isPopupMenu.Name = "isPopupMenu";
            this.isPopupMenu.CloseUp += new System.EventHandler(this.isPopupMenu_CloseUp);
            this.isPopupMenu.Popup += new System.EventHandler(this.isPopupMenu_Popup);
            // 
            // SystemTreePopupHandler
            // 
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            resources.ApplyResources(this, "$this");
            this.Name = "SystemTreePopupHandler";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sitePopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.branelorPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
