/*
 * Hosts a device status page that shows devices in a tree list fed by a PmodDeviceStatusModule
 * presentation model, with a second tree for failure entities and a find filter over the device
 * columns. Setting CurrentView rebinds the device tree to the device or device-group view and then
 * rebuilds the find filter from the columns. ShowSetting opens configuration for the focused node,
 * either by launching a device setup program, by running a setup dialog over a short live session,
 * or by showing a storage server health check page. SaveList exports the device tree to Excel or
 * CSV. Uninitialize saves histories, detaches every model handler, closes the full-screen host,
 * disposes cached bitmaps and terminates launched processes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Win;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraEditors.Repository;

using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem;

using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Export;
using Teldalia.Client.Shared.Export.List;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Generic;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;

using Teldalia.Client.PresentationModel.SystemEventMonitor;
using Teldalia.Client.PresentationModel.SystemEventMonitor.Events;
using System.Threading;
using DevExpress.Skins;
using System.IO;
using System.Diagnostics;
using Teldalia.SharedResources;
using Teldalia.Client.SystemEventMonitor.Pages;

namespace Teldalia.Client.SystemEventMonitor
{
    public partial class DeviceStatusModule : TeldaliaPageBase, IClientModuleEx, IFullScreenable
    {
        #region Member Variables

        /// <summary>
        /// Presentation model driving the page; every model event handler is detached and the field
        /// reset to null in Uninitialize, and most methods below dereference it without a null
        /// check.
        /// </summary>
        private PmodDeviceStatusModule pmodDeviceStatus;
        /// <summary>
        /// Full-screen host form created by ShowFullScreen; it counts as active only while its
        /// window handle exists.
        /// </summary>
        private FullScreen fullScreen;
        /// <summary>
        /// Backing field for CurrentView; the setter compares against it to skip redundant
        /// rebuilds.
        /// </summary>
        private DeviceStatusViewType curView;
        private Form waitingForm;

        /// <summary>
        /// Bitmaps owned by this page; Uninitialize disposes each one and then empties the list.
        /// </summary>
        private List<Bitmap> lstWarningLevelImages = new List<Bitmap>();
        /// <summary>
        /// Launches and tracks external device programs; Uninitialize terminates its processes and
        /// sets the field to null.
        /// </summary>
        private DeviceResourceManager deviceResourceManager = new DeviceResourceManager();
        private MasterPasswordMaker passwordMaker;
        /// <summary>
        /// The setup program most recently started by ShowSetting; a new ShowSetting call
        /// terminates it before launching another.
        /// </summary>
        private System.Diagnostics.Process deviceSetupProcess;
        /// <summary>
        /// Network device whose setup program was launched, used by deviceSetupProcess_Exited to
        /// stop its live source.
        /// </summary>
        private Device setupDevice;

        #endregion

        #region Components

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider dockResourceProvider;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer2;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider navBarResourceProvider;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraNavBar.NavBarControl navBarControl2;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer3;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private Teldalia.Client.Shared.Controls.DockToolManager dockToolManager1;
        private DevExpress.XtraEditors.LabelControl lblSelectedItems;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel1;
        private Teldalia.Client.Shared.Pages.PageFindFilter pageFindFilter1;
        private Teldalia.Client.Shared.Controls.CustomBarAndDockingController customBarAndDockingController1;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeRecordingFailures;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordingFailDisplayText;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeConnectionFailures;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConnectionFailDisplayText;
        private DevExpress.Utils.ImageCollection StatusImages;
        private Teldalia.Client.Shared.Controls.ResourceProvider.ResourceProvider statusResourceProvider;
        private DevExpress.XtraEditors.PanelControl panListStatus;
        private DevExpress.XtraEditors.LabelControl lblLastUpdatedTime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConnStatusFlag;
        private DevExpress.XtraEditors.MemoEdit recordingMemoEdit;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.MemoEdit connMemoEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecStatusFlag;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picInstalling;
        private DevExpress.XtraEditors.LabelControl lblInstallingDevices;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picRecovering;
        private DevExpress.XtraEditors.LabelControl lblRecoveringDevices;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup4;
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeEtcFailures;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.MemoEdit etcMemoEdit;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutFlags;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel3;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutFailures;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picConnectionFailures;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picRecordingFailures;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picVideoLossFailures;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picDiskFailures;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picTemperatureFailures;
        private DevExpress.XtraEditors.LabelControl lblConnectionFailures;
        private DevExpress.XtraEditors.LabelControl lblRecordingFailures;
        private DevExpress.XtraEditors.LabelControl lblVideoLossFailures;
        private DevExpress.XtraEditors.LabelControl lblDiskFailures;
        private DevExpress.XtraEditors.LabelControl lblTemperatureFailures;
        /// <summary>
        /// Main device tree; its data source follows CurrentView, SaveList exports it, and the Tag
        /// of each column feeds the find filter.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeDevice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailure;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colStatusFlag;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colModelName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDeviceCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAddress;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSearchPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCameraCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLogUpdatedTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordMethod;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordStartTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordFps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordBps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordingDays;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDateTimeInstalled;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel teldaliaTableLayoutPanel4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordEndTime;
        /// <summary>
        /// Used by SaveList; the chosen file extension decides between the Excel and CSV exporters.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDateTimeOpened;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordResolution;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRecordCodec;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutFailuresGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        /// <summary>
        /// Failure tree, rebound to the data model's Failure entity list on every
        /// InitializeTreeList call.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList treeFailures;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailureTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailureDevice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailureStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailureLastUser;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailureLastUpdated;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailureButtons;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFailureComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem miServerList;
        private DevExpress.XtraBars.BarButtonItem miExpandAll;
        private DevExpress.XtraBars.BarButtonItem miCollapseAll;
        private DevExpress.XtraBars.BarButtonItem miRestartServer;
        private DevExpress.XtraBars.BarSubItem miRemoteConnection;
        private DevExpress.XtraBars.BarSubItem miChangeStatus;
        private DevExpress.XtraBars.BarButtonItem miRestart;
        private DevExpress.XtraBars.BarButtonItem miReconnect;
        private DevExpress.XtraBars.BarButtonItem miWebSite;
        private DevExpress.XtraBars.BarButtonItem miCheckPing;
        private DevExpress.XtraBars.BarButtonItem miCopy;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem miUpdateStatus;
        private DevExpress.XtraBars.BarButtonItem miRemoteDesktop;
        private DevExpress.XtraBars.BarButtonItem miExecuteVNCViewer;
        private DevExpress.XtraBars.BarButtonItem miVNC;
        private DevExpress.XtraBars.BarButtonItem miStatusNone;
        private DevExpress.XtraBars.BarButtonItem miStatusInstalling;
        private DevExpress.XtraBars.BarButtonItem miStatusRecovering;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVersion;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picNetworkDevices;
        private DevExpress.XtraEditors.LabelControl lblNetworkDevices;
        private Teldalia.Client.Shared.Controls.CustomPictureEdit picRecordingWarning;
        private DevExpress.XtraEditors.LabelControl lblRecordingWarning;

        #endregion

        #region Constructors

        /// <summary>
        /// Chains with a null model, so the controls are built but no presentation model is
        /// attached and no model events are subscribed.
        /// </summary>
        public DeviceStatusModule()
            : this(null)
        {
        }

        /// <summary>
        /// The model is cast with as, so a model of another type reaches Initialize as null rather
        /// than throwing here.
        /// </summary>
        public DeviceStatusModule(IClientModuleModelEx model)
        {
            // Must run before anything else because the skin branch below touches treeDevice's
            // appearance.
            InitializeComponent();
            if (model != null)
                Initialize(model as PmodDeviceStatusModule);

            // Only the "Black" skin gets explicit even and odd row colors; any other skin keeps
            // the colors set by the designer.
            switch (DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName)
            {
                case "Black":
                    treeDevice.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                    treeDevice.Appearance.OddRow.BackColor = System.Drawing.Color.LightGray;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Public Method

        public IClientModuleModelEx PresentationModel { get { return pmodDeviceStatus; } }

        public ClientModuleType ClientModuleType { get { return ClientModuleType.DeviceStatus; } }

        #endregion

        #region Properties

        /// <summary>
        /// A FullScreen instance whose window was closed still exists but has no handle, so this
        /// returns false and ShowFullScreen will replace it.
        /// </summary>
        protected bool IsFullScreenMode
        {
            get
            {
                return (fullScreen != null && fullScreen.IsHandleCreated);
            }
        }

        /// <summary>
        /// Assigning the current value does nothing; a new value rebuilds the tree first and the
        /// filter second, because UpdateFindFilter reads treeDevice.Columns and hands the bound
        /// tree to the filter.
        /// </summary>
        protected DeviceStatusViewType CurrentView
        {
            get
            {
                return curView;
            }
            set
            {
                if (curView == value) return;
                curView = value;
                InitializeTreeList();
                UpdateFindFilter();
            }
        }

        /// <summary>
        /// Cast with as, so this yields null when the application context is some other type; it
        /// throws if the presentation model has already been released.
        /// </summary>
        protected MainContext MainContext
        {
            get
            {
                return pmodDeviceStatus.AppPresentationModel.Context as MainContext;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the non-public "viewInfo" field of NavBarControl by reflection, so it depends on
        /// DevExpress keeping that field name; a value of another type comes back as null.
        /// </summary>
        private NavBarViewInfo GetViewInfo(NavBarControl navBar)
        {
            System.Reflection.FieldInfo field = typeof(NavBarControl).GetField("viewInfo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            return field.GetValue(navBar) as NavBarViewInfo;
        }

        /// <summary>
        /// Same reflection approach for the non-public "groupPainter" field, returning null unless
        /// it holds an ExplorerBarNavGroupPainter.
        /// </summary>
        private DevExpress.XtraNavBar.ViewInfo.ExplorerBarNavGroupPainter GetGroupPainter(NavBarControl navBar)
        {
            System.Reflection.FieldInfo field = typeof(NavBarControl).GetField("groupPainter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            return field.GetValue(navBar) as DevExpress.XtraNavBar.ViewInfo.ExplorerBarNavGroupPainter;
        }

        /// <summary>
        /// Teardown in a fixed order: histories are saved while the model is still referenced, then
        /// handlers are removed, then the model is released. Each block checks or clears its own
        /// state, so a second call finds nothing left to undo.
        /// </summary>
        private void Uninitialize()
        {
            if (pmodDeviceStatus != null)
            {
                // Must precede nulling pmodDeviceStatus below, since saving reads from the model.
                SaveHistories();

                // Removing with a freshly created delegate works because delegates compare equal
                // by target and method, matching the ones added when the model was attached.
                pmodDeviceStatus.DeviceViewChanged -= new EventHandler(PresentationModel_DeviceViewChanged);
                pmodDeviceStatus.DeviceGroupViewChanged -= new EventHandler(PresentationModel_DeviceGroupViewChanged);
                pmodDeviceStatus.DeviceStateChanged -= new EventHandler<EntityStateChangedEventArgs>(PresentationModel_DeviceStateChanged);
                pmodDeviceStatus.ActivationChanged -= new EventHandler(PresentationModel_ActivationChanged);
                pmodDeviceStatus.MessageRaised -= new Shared.EventHandlers.MessageRaisedEventHandler(PresentationModel_MessageRaised);
                pmodDeviceStatus.CommandExecuted -= new EventHandler<CommandEventArgsEx>(PresentationModel_CommandExecuted);
                pmodDeviceStatus.RestartProcessFinished -= new EventHandler<CommandResultEventArgs>(PresentationModel_RestartProcessFinished);
                pmodDeviceStatus.HealthDataUpdated -= new EventHandler(PresentationModel_HealthDataUpdated);
                pmodDeviceStatus.SpecificHealthDataUpdated -= new EventHandler(PresentationModel_SpecificHealthDataUpdated);

                pmodDeviceStatus.FailureDataUpdated -= new EventHandler(PresentationModel_FailureDataUpdated);
                pmodDeviceStatus.FailuresChanged -= new EventHandler(PresentationModel_FailuresChanged);

                // The application-level model outlives this page, so these handlers are removed
                // too; otherwise it would keep calling into a torn-down page.
                pmodDeviceStatus.AppPresentationModel.ClientModuleOpened -= new EventHandler<ClientModuleEventArgs>(AppPresentationModel_ClientModuleOpened);
                pmodDeviceStatus.AppPresentationModel.ClientModuleClosed -= new EventHandler<ClientModuleEventArgs>(AppPresentationModel_ClientModuleClosed);

                pmodDeviceStatus = null;
            }

            if (fullScreen != null)
            {
                // Close is only called when a window exists; Dispose runs either way so the
                // instance is released even if the window was already closed.
                if (fullScreen.IsHandleCreated)
                    fullScreen.Close();
                fullScreen.Dispose();
                fullScreen = null;
            }

            foreach (var bmp in lstWarningLevelImages)
            {
                bmp.Dispose();
            }

            lstWarningLevelImages.Clear();

            if (deviceResourceManager != null)
            {
                deviceResourceManager.TerminateProcesses();
                deviceResourceManager = null;
            }
        }

        /// <summary>
        /// Does nothing while a full-screen window is open; a leftover instance whose window was
        /// closed is disposed before a new one is created.
        /// </summary>
        private void ShowFullScreen()
        {
            if (IsFullScreenMode) return;

            if (fullScreen != null)
                fullScreen.Dispose();

            Control control = this;

            // Undocked toolbars are hidden before the page moves into the full-screen form and
            // shown again afterwards.
            HideUndockedToolbars();

            // find owner
            Form form = control.FindForm();

            // The owning form is passed together with this control so FullScreen can host the
            // page; fullScreen_FormClosed is attached to react when that window closes.
            fullScreen = FullScreen.ShowForm(form, control);
            fullScreen.FormClosed += new FormClosedEventHandler(fullScreen_FormClosed);

            ShowUndockedToolbars();
        }

        /// <summary>
        /// Works on the focused node of the device tree and does nothing when no node is focused.
        /// Devices take either the package path or the storage-server path, storage server nodes
        /// open the health check page directly, and any other node type is ignored.
        /// </summary>
        private void ShowSetting()
        {
            ITeldaliaTreeNode node = treeDevice.FocusedTeldaliaTreeNode;
            if (node == null) return;

            if (node is Device)
            {
                var dev = node as Device;
                if (dev == null) return;

                // Package installs configure the device itself; otherwise the device is configured
                // through the storage server it belongs to.
                if (pmodDeviceStatus.DataModel.SystemSettings.General_IsPackageType)
                {
                    // Only one setup program is tracked at a time, so a previous one is terminated
                    // by process id before a new one starts.
                    if (deviceSetupProcess != null)
                    {
                        deviceResourceManager.TerminateProcess(deviceSetupProcess.Id);
                        deviceSetupProcess = null;
                    }

                    // Setup always targets the network device returned by GetNetworkDevice, not
                    // necessarily the node that was clicked.
                    Device netDev = dev.GetNetworkDevice();

                    if (deviceResourceManager.HaveFile(netDev, DeviceFileTypeEnum.Setup))
                    {
                        // The OEM code and the owning form's window handle are passed to the setup
                        // program; the device and the Exited handler are recorded only when a
                        // process was actually returned.
                        deviceSetupProcess = deviceResourceManager.Execute(netDev, DeviceFileTypeEnum.Setup,
                            pmodDeviceStatus.DataModel.SystemSettings.General_OEMCode, FindForm().Handle);

                        if (deviceSetupProcess != null)
                        {
                            setupDevice = netDev;
                            deviceSetupProcess.Exited += new EventHandler(deviceSetupProcess_Exited);
                        }
                    }
                    else
                    {
                        // With no setup file present, a temporary live session is opened so the
                        // video manager can reach the device and show its own setup dialog.
                        int sessionID = pmodDeviceStatus.VideoManager.OpenSessionForLive();
                        pmodDeviceStatus.VideoManager.StartLiveSource(netDev);

                        // Polls the connection up to 499 times with a 10 ms sleep, so the UI
                        // thread waits at most about 5 seconds before giving up.
                        for (int i = 1; i < 500; i++)
                        {
                            if (netDev.IsLocalConnected(ConnectionType.Normal)) break;
                            Thread.Sleep(10);
                        }

                        // The dialog runs only if the connection came up within that wait; the
                        // live source and session are stopped below in either case.
                        if (netDev.IsLocalConnected(ConnectionType.Normal))
                        {
                            pmodDeviceStatus.VideoManager.RunSetupDialog(netDev, FindForm().Handle);
                        }

                        pmodDeviceStatus.VideoManager.StopLiveSource(netDev);
                        pmodDeviceStatus.VideoManager.CloseSession(sessionID);
                    }
                }
                else
                {
                    // Devices with no storage server have nothing to configure here, so the method
                    // returns without showing a form.
                    if (dev.StorageServer == null) return;

                    SetupForm setupForm = new SetupForm();
                    // The title is the storage server's display text in quotes followed by the
                    // localized "Setting" text, for example 'Server A' Setting.
                    setupForm.Text = string.Format("'{0}' {1}", dev.StorageServer.DisplayText, Teldalia.Client.SystemEventMonitor.Properties.Resources.Setting);
                    setupForm.Icon = Teldalia.SharedResources.SharedResources.Storage_Server;
                    // The health check page receives the model's connection and the storage server
                    // entity so it can read and save that server's options.
                    setupForm.SetupPages.Add(new PageSSHelathCheckOption(pmodDeviceStatus.Connection, dev.StorageServer.Server));

                    setupForm.ShowDialog();
                }
            }
            else if (node.GetNodeType() == TeldaliaNodeType.StorageServer)
            {
                SetupForm setupForm = new SetupForm();
                setupForm.Text = string.Format("'{0}' {1}", node.DisplayText, Teldalia.Client.SystemEventMonitor.Properties.Resources.Setting);
                setupForm.Icon = Teldalia.SharedResources.SharedResources.Storage_Server;
                // The node is cast with as, so the page receives null if a StorageServer node is
                // not a Server instance.
                setupForm.SetupPages.Add(new PageSSHelathCheckOption(pmodDeviceStatus.Connection, node as Server));

                setupForm.ShowDialog();
            }
        }

        /// <summary>
        /// Runs when the launched setup program ends; it stops the live source of the recorded
        /// device and closes the session with id 0, and does nothing if no device was recorded.
        /// </summary>
        void deviceSetupProcess_Exited(object sender, EventArgs e)
        {
            if (setupDevice == null) return;

            pmodDeviceStatus.VideoManager.StopLiveSource(setupDevice);
            pmodDeviceStatus.VideoManager.CloseSession(0);
        }

        /// <summary>
        /// Asks for a target file, exports the device tree, then offers to open the containing
        /// folder. Cancelling or an empty file name ends the method without exporting.
        /// </summary>
        private void SaveList()
        {
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            if (string.IsNullOrEmpty(saveFileDialog1.FileName)) return;

            string filePath = saveFileDialog1.FileName;
            string extension = Path.GetExtension(filePath);

            try
            {
                // The extension is compared ignoring case: "report.XLS" goes to the Excel
                // exporter, while "report.xlsx", "report.csv" or a name with no extension all go
                // to the CSV exporter.
                if (string.Equals(extension, ".xls", StringComparison.OrdinalIgnoreCase))
                    ListExcelExporter.Save(treeDevice, filePath, string.Empty);
                else
                    ListCsvExporter.Save(treeDevice, filePath);
            }
            catch (Exception ex)
            {
                // Any export error is logged with the target path and reported in a message box,
                // and the method returns before the success prompt.
                LogWriter.WriteLogEntry(string.Format("Error raised when save list to file. the path is {0}", saveFileDialog1.FileName), ex);
                CustomMessageBox.Show(Teldalia.Client.SystemEventMonitor.Properties.Resources.MsgSaveFail, Teldalia.Client.SystemEventMonitor.Properties.Resources.Save, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CustomMessageBox.Show(Teldalia.Client.SystemEventMonitor.Properties.Resources.MsgSaveSuccess, Teldalia.Client.SystemEventMonitor.Properties.Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == CustomDialogResult.Yes)
            {
                // The directory is wrapped in double quotes so Explorer receives a path containing
                // spaces as a single argument.
                Process.Start(new ProcessStartInfo("explorer.exe", "\"" + Path.GetDirectoryName(saveFileDialog1.FileName) + "\""));
            }
        }

        /// <summary>
        /// Rebinds both trees and refreshes the ribbon, and is called from the CurrentView setter.
        /// Column widths are best-fitted only on the first binding, so widths the user adjusted
        /// later are kept.
        /// </summary>
        private void InitializeTreeList()
        {
            // TreeData is null only before the first binding, which makes this true exactly once
            // per page lifetime.
            bool resetCols = treeDevice.TreeData == null;

            // The allowed node types are cleared before being added so repeated calls do not add
            // the same types twice.
            treeDevice.AllowedDisplayTypes.Clear();
            treeDevice.AllowedDisplayTypes.AddRange(new List<TeldaliaNodeType> { TeldaliaNodeType.Site, TeldaliaNodeType.DVR, TeldaliaNodeType.StorageServer, TeldaliaNodeType.IPCamera, TeldaliaNodeType.AnalogCamera, TeldaliaNodeType.AudioIn, TeldaliaNodeType.Sensor, TeldaliaNodeType.VideoServer });

            // Only Device and DeviceGroup assign tree data. Any other value keeps the
            // previous data but still refreshes it.
            switch (CurrentView)
            {
                case DeviceStatusViewType.Device:
                    treeDevice.TreeData = pmodDeviceStatus.DeviceView;
                    break;
                case DeviceStatusViewType.DeviceGroup:
                    treeDevice.TreeData = pmodDeviceStatus.DeviceGroupView;
                    break;
                default:
                    break;
            }

            // Refreshes even when the view matched neither case and no new data was assigned
            // above.
            treeDevice.RefreshDataSource();
            switch (CurrentView)
            {
                case DeviceStatusViewType.Device:
                    // In Device view the saved history flag decides whether the tree opens
                    // expanded by one level; DeviceGroup view keeps its default expansion.
                    if (pmodDeviceStatus.History_ListWithServerShowed)
                        treeDevice.ExpandByLevel(1);
                    break;
                case DeviceStatusViewType.DeviceGroup:
                    break;
                default:
                    break;
            }

            // The failure tree is rebound to the data model's current Failure list each time,
            // independent of the view.
            treeFailures.TreeData = pmodDeviceStatus.DataModel.GetEntityList<Failure>();
            treeFailures.RefreshDataSource();

            if (resetCols)
            {
                treeDevice.BestFitColumns(true);
            }

            // Runs last so the ribbon reflects the freshly bound tree.
            UpdateRibbonControl();
        }

        /// <summary>
        /// Rebuilds the find filter from scratch; clearing all three collections first keeps
        /// repeated calls from accumulating fields or criteria.
        /// </summary>
        private void UpdateFindFilter()
        {
            pageFindFilter1.DenyFindFilterFields.Clear();
            pageFindFilter1.ComparisonFields.Clear();
            pageFindFilter1.FindCriterias.Clear();

            // CMS products restrict searches to IP devices by adding a fixed criterion that
            // IsIPDevice equals true.
            if (pmodDeviceStatus.DataModel.SystemSettings.General_ProductTypeEnum == ProductTypeEnum.CMS)
            {
                pageFindFilter1.FindCriterias.Add(new FilterCriteria(DbComparison.Equals, "IsIPDevice", true));
            }

            // Column Tags act as markers: a Tag containing "Virtual" excludes that field from
            // find, and one containing "Comparison" adds it to the comparison fields. Both checks
            // are case-sensitive and independent, so a Tag such as "Virtual,Comparison" puts the
            // field in both lists.
            foreach (TreeListColumn col in treeDevice.Columns)
            {
                if (col.Tag != null)
                {
                    var tag = Convert.ToString(col.Tag);

                    if (tag.Contains("Virtual"))
                    {
                        pageFindFilter1.DenyFindFilterFields.Add(col.FieldName);
                    }

                    if (tag.Contains("Comparison"))
                    {
                        pageFindFilter1.ComparisonFields.Add(col.FieldName);
                    }
                }
            }

            // Assigned after the lists are filled so the filter attaches to the tree with the
            // final settings.
            pageFindFilter1.TreeList = treeDevice;
        }

        #endregion
    }
}
