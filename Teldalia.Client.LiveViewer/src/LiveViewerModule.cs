/*
 * Builds a live video viewing page on top of a PmodLiveViewer presentation model. The constructor
 * runs the designer setup and copies settings onto the display control. It then wires the model,
 * display control, popup handlers and key controllers to one another and restores saved UI state.
 * View reloading on the data model is switched off for that whole setup. SaveHistories and
 * RestoreHistories move the navigation bar, tree list, discovery group and display layout state to
 * and from the model's History_ properties. The other partial declarations expose the module type,
 * a lazily created dock handler, the hotspot control, the selected camera, the active service-code
 * tree list and the full-screen check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Teldalia.Client.LiveViewer.Controls;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.LiveViewer.TreeViewHandlers;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.ImageButtonSlider;
using Teldalia.Client.Shared.Controls.KeyMaps;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.Shared.Controls.ResourceProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Teldalia.Client.LiveViewer
{
    public partial class LiveViewerModule : TeldaliaPageBase, IClientModule, IDisposable, ISupportsSimpleDisplay, IFullScreenable
    {
        private const int KEYUP = 2;

        #region Members
        //PresentationModel
        private PmodLiveViewer pmodLiveViewer;
        //DockHandler
        private DockHandler dockHandler = null;
        //Docking Panels
        private List<DockPanel> hiddenPanels;

        //Popup Handlers
        private LiveDisplayPopupHandler liveDisplayPopupHandler;
        private ViewPopupHandler customViewerPopupHandler;
        //Pages
        private PageSequenceMain pageSequenceMain;
        //Controls
        private SequenceTreeSystemViews sequenceTreeSystemViews;

        private bool IsUndockClientModule = false;

        private CustomDrawNodeCellEventArgs lastDrawNodeEventArgs;
        /// <summary>
        /// Non-null only while a full-screen window object exists; IsFullScreenMode also needs its
        /// window handle to be created before it reports full screen.
        /// </summary>
        private FullScreen fullScreen = null;

        private uint isInitLPR;

        private bool useTurkmenistanModule;
        private bool useInpegModule;

        private MemoryStream layoutMemStream = null;

        //Form controls
        private IContainer components;
        private DockManager dockManagerLive;
        private PanelControl panelControl1;
        private NavBarControl navBarControl1;
        private NavBarGroup navBarGroupCameras;
        private NavBarGroup navBarGroupSequenceViews;
        private TeldaliaPageBase displayArea;
        private NavBarGroupControlContainer navBarGroupControlContainerSequence;
        private ToolTipController toolTipControllerRelay;
        private HorzButtonSliderControl horzButtonSliderControl1;
        private TeldaliaTabControl xtraTabControlView;
        private XtraTabPage xtraTabPageLiveView;
        private XtraTabPage xtraTabPageSequence;
        private NavBarGroupControlContainer navBarGroupControlContainer1;
        private SystemViewer systemViewer1;
        private CustomBarAndDockingController customBarAndDockingController1;
        private System.Windows.Forms.ImageList toolbarImageList;
        private PageAudioControl pageAudioControl1;
        private ResourceProvider resourceProvider1;
        private ResourceProvider resourceProvider2;
        private ImageCollection imageCollection1;
        private TeldaliaTreeList viewAllServiceTreeList;
        private TreeListColumn colDisplayText;
        private PanelControl panelTitle;
        private DockToolManager dockToolManager1;
        private TreeListColumn colDisplayDel;
        private ToolTipController toolTipControllerCustomViews;
        private TreeListColumn colDisplayEdit;
        private PageBRANELORConnectionError panelConnectionError;
        private LookUpEdit cboViewType;
        private XtraTabControl xtraTabControlServiceView;
        private XtraTabPage xtraTabPageAllServiceView;
        private XtraTabPage xtraTabPageServiceView;
        private TeldaliaTreeList viewServiceTreeList;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private XtraTabPage xtraTabPage1;
        private TeldaliaTreeList viewUserTreeList;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private PageBRANELORConnectionError panelConnectionErrorSeq;
        private System.Windows.Forms.Label label1;
        private PTZKeyController ptzKeyController1;
        private TileKeyController tileKeyController1;
        private ScreenPTZController screenPTZController1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private SplitterItem splitterItem1;
        private PanelControl panelControl2;
        private LayoutControlGroup layoutUserViewGroup;
        private LayoutControlItem layoutControlItem2;
        private PanelControl panelControl3;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlGroup layoutDiscoverredGroup;
        private XtraScrollableControl xtraScrollableControl1;
        private SplitterControl splitterControl1;
        private TreeListControllerEx treeListControllerEx1;
        private ImageCollection imageCollection2;
        private ResourceProvider resourceProvider3;
        private PageDiscoverred pageDiscoverred1;
        private PanelControl panelControl4;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlGroup layoutControlGroup2;
        private ButtonEdit txtNetworkAddress;
        private LabelControl labelControl1;
        private TeldaliaTableLayoutPanel layoutPanelQuckAdd;
        private LiveView displayControl1;
        private TeldaliaTableLayoutPanel teldaliaTableLayoutPanel2;

        #endregion

        #region Events

        public event EventHandler<ChangedCustomViewEventArgs> ChangedCustomViewEvent;
        /// <summary>
        /// Raises ChangedCustomViewEvent with this module as the sender; when no handler is
        /// attached, nothing happens.
        /// </summary>
        private void OnChangedCustomViewEvent(ChangedCustomViewEventArgs e)
        {
            if (ChangedCustomViewEvent != null)
                ChangedCustomViewEvent(this, e);
        }
        #endregion

        #region Constructor
        private CustomGroup addedCustomGroup;
        public LiveViewerModule(PmodLiveViewer model)
        {
            InitializeComponent();

            // Uses the model parameter rather than PresentationModel, because the backing field is
            // not assigned until Initialize runs. Setting this before Initialize means the display
            // control already carries the setting when LoadData receives it.
            displayControl1.AutoSuspendStreaming = model.DataModel.SystemSettings.Live_AutoSuspendStreaming;
            xtraTabControlView.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            // Reloading views stays off while handlers are attached and state is restored. The
            // finally block turns it back on even when setup throws, so a failed construction does
            // not leave the data model with reloads disabled.
            model.DataModel.EnableReloadViews(false);
            try
            {
                Initialize(model);
                InitializeDisplayControl();

                InitializeTreeList();


                // This can only hide the group, never show it. A group the designer left hidden
                // stays hidden. A visible group stays visible only when the model supports both
                // device editing and discovery.
                if (layoutDiscoverredGroup.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
                {
                    layoutDiscoverredGroup.Visibility = PresentationModel.SupportEditDevices && PresentationModel.SupportDiscovery ?
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                // The quick-add row needs both device editing support and the General_UseQuickAdd
                // system setting; if either is off, the row is hidden.
                layoutControlItem4.Visibility = PresentationModel.SupportEditDevices && PresentationModel.DataModel.SystemSettings.General_UseQuickAdd ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutUserViewGroup.Expanded = false;
                // Runs after the discovery group's visibility is decided, because RestoreHistories
                // restores that group's expansion only when it is visible (Always).
                RestoreHistories();
                ShowHideSplitter();
                    
            }
            finally
            {
                model.DataModel.EnableReloadViews(true);
            }
            // Outside package installations, KAFG.ini is rewritten with a fixed 1920 by 1080 image
            // size every time a module is constructed.
            if (!model.DataModel.SystemSettings.General_IsPackageType)
            {
                GetKAFGFile(1920, 1080);
            }

        }

        /// <summary>
        /// Returns the field assigned at the start of Initialize; it reads null before that point.
        /// </summary>
        protected PmodLiveViewer PresentationModel
        {
            get { return pmodLiveViewer; }
        }

        /// <summary>
        /// Win32 call that synthesizes a keystroke: bVk is the virtual-key code and dwFlags selects
        /// key down or key up.
        /// </summary>
        [DllImport("user32.dll")]
        static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);
        /// <summary>
        /// The ini path is built from the process working directory, not the executable folder, so
        /// the file location follows whatever directory is current. A missing file is created
        /// first. The four Recog keys are then written on every call, so earlier values are
        /// overwritten. For example, width 1920 is stored as the text "1920".
        /// </summary>
        private void GetKAFGFile(int width,int height)
        {
            string myPath = Directory.GetCurrentDirectory();
            string iniFilePath = myPath + "\\KAFG.ini";
            if (!File.Exists(iniFilePath))
            {
                MakeIniFile(iniFilePath);
            }
            Utilities.SetIniValue("Recog", "ImageWidth", width.ToString(), iniFilePath);
            Utilities.SetIniValue("Recog", "ImageHeight", height.ToString(), iniFilePath);
            Utilities.SetIniValue("Recog", "StartBias", "0.0", iniFilePath);
            Utilities.SetIniValue("Recog", "MisrecRate[1/2/3]", "1", iniFilePath);
        }

        /// <summary>
        /// Captures UI state into the model's History_ properties. The display layout is stored by
        /// its Description, and RestoreHistories later looks the layout up by that same text.
        /// </summary>
        private void SaveHistories()
        {
            PresentationModel.History_NavBarExpand = navBarControl1.OptionsNavPane.NavPaneState == DevExpress.XtraNavBar.NavPaneState.Expanded;
            PresentationModel.History_NavBarWidth = navBarControl1.OptionsNavPane.ExpandedWidth;
            PresentationModel.History_TreeListLayout = systemViewer1.GetLayoutString();
            PresentationModel.History_DiscoverredGroupExpand = layoutDiscoverredGroup.Expanded;
            PresentationModel.History_LayoutString = displayControl1.Layout.Description;
        }

        private void RestoreHistories()
        {
            navBarControl1.OptionsNavPane.NavPaneState = PresentationModel.History_NavBarExpand ?
                DevExpress.XtraNavBar.NavPaneState.Expanded : DevExpress.XtraNavBar.NavPaneState.Collapsed;
            // The width is restored only for an expanded pane with a positive stored width. A zero
            // or unset width leaves the designer's ExpandedWidth in place.
            if (PresentationModel.History_NavBarExpand && PresentationModel.History_NavBarWidth > 0)
                navBarControl1.OptionsNavPane.ExpandedWidth = PresentationModel.History_NavBarWidth;
            systemViewer1.SetLayoutString(PresentationModel.History_TreeListLayout);
            if (layoutDiscoverredGroup.Visibility == LayoutVisibility.Always)
            {
                // The handler is detached around the assignment so that restoring the saved
                // expansion does not run layoutControl1_GroupExpandChanged as if the user had
                // changed it.
                layoutControl1.GroupExpandChanged -= layoutControl1_GroupExpandChanged;
                layoutDiscoverredGroup.Expanded = PresentationModel.History_DiscoverredGroupExpand;
                layoutControl1.GroupExpandChanged += layoutControl1_GroupExpandChanged;
            }
            if (!string.IsNullOrEmpty(PresentationModel.History_LayoutString))
            {
                // The layout is matched by description. If no stored layout has that description,
                // for example because it was removed, the display keeps its current layout.
                var layout = PresentationModel.DataModel.Layouts.Find(EntityField.Layout_Description, PresentationModel.History_LayoutString);
                if (layout != null)
                    displayControl1.UpdateDisplayLayout(layout, true);
            }
        }

        private void Initialize(PmodLiveViewer model)
        {
            // Must come first: every PresentationModel access below reads this field.
            pmodLiveViewer = model;

            PresentationModel.Connection.ConnectionRestored += Connection_ConnectionRestored;
            PresentationModel.Connection.ConnectionGhost += Connection_ConnectionGhost;
            PresentationModel.PropertyChanged += PresentationModel_PropertyChanged;

            PresentationModel.ViewListChanged += PresentationModel_ViewListChanged;
            PresentationModel.SelectedViewLayoutChanged += PresentationModel_SelectedViewLayoutChanged;

            PresentationModel.CommandExecuted += PresentationModel_CommandExecuted;
            PresentationModel.ModuleActivationChanged += PresentationModel_ModuleActivationChanged;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;

            PresentationModel.DeviceAdded += PresentationModel_DeviceAdded;

            PresentationModel.DataModel.GetDataChangeByEntity<DevicePermission>().DataChanged += DevicePermissions_DataChanged;
            PresentationModel.DataModel.GetDataChangeByEntity<SystemPermission>().DataChanged += SystemPermissions_DataChanged;

            PresentationModel.Context.KeyboardCommandFired += Context_KeyboardCommandFired;

            // Called after all the subscriptions above, so any model event raised while loading
            // already reaches this module's handlers.
            PresentationModel.LoadData(this, displayControl1);
            SetupViewTypes();

            liveDisplayPopupHandler = new LiveDisplayPopupHandler(this, PresentationModel);
            liveDisplayPopupHandler.CloseFullScreenEvent += liveDisplayPopupHandler_CloseFullScreenEvent;
            pageAudioControl1.ChangedAudioEvent += pageAudioControl1_ChangedAudioEvent;
            pageAudioControl1.ChangedAudioOutEvent += pageAudioControl1_ChangedAudioOutEvent;
            displayControl1.TileItemDropped += displayControl1_TileItemDropped;
            displayControl1.TileAssignmentChanged += displayControl1_TileAssignmentChanged;
            // The custom-view popup handler gets the same display control as the live display. It
            // is attached as the popup only for the all-services tree list.
            customViewerPopupHandler = new ViewPopupHandler(model);
            customViewerPopupHandler.SetDisplayControl(displayControl1);
            customViewerPopupHandler.UpdateCustomViews += customViewerPopupHandler_UpdateCustomViews;
            viewAllServiceTreeList.PopupHandler = customViewerPopupHandler;
            
            PresentationModel.VideoManager.LocalDeviceStatusChanged += VideoManager_LocalDeviceStatusChanged;

            systemViewer1.ViewMode = PresentationModel.ClientConfig.TreeViewMode;
            
            // The PTZ and tile key controllers share one connection and one display control, so
            // key input acts on the tiles this module shows.
            ptzKeyController1.Initialize(PresentationModel.Connection, displayControl1);
            tileKeyController1.Initialize(PresentationModel.Connection, displayControl1);

            displayArea.BeforeProcessCmdKey += displayArea_BeforeProcessCmdKey;
            screenPTZController1.InitializeController(PresentationModel.VideoManager);
            screenPTZController1.PTZCommandInterval = 300;

            // Sets the initial ribbon state: move-channel mode is checked, move-click mode is
            // unchecked, and remote setup starts disabled.
            PresentationModel.RibbonMoveChannel.Checked = true;
            PresentationModel.RibbonMoveClick.Checked = false;
            PresentationModel.RibbonRemoteSetup.Enabled = false;
        }
        #endregion
    }
    #region IClientModule
    public partial class LiveViewerModule : TeldaliaPageBase, IClientModule
    {
        /// <summary>
        /// Identifies this module to the client as the Live module; the module presentation model
        /// is the same PmodLiveViewer held by PresentationModel.
        /// </summary>
        public ClientModuleType ClientModuleType { get { return ClientModuleType.Live; } }
        public IClientModulePM ModulePresentationModel {get{return PresentationModel;}}
    }
    #endregion
    #region Dock Panels handling
    public partial class LiveViewerModule
    {
        /// <summary>
        /// Gets the dock handler
        /// </summary>
        public DockHandler DockHandler
        {
            // Creates the handler on first read and binds it to dockManagerLive. Assigning a
            // replacement through the setter is allowed, and assigning null makes the next read
            // build a new one.
            get{
                if (dockHandler == null)
                    dockHandler = new DockHandler(dockManagerLive);
                
                return dockHandler;
            }
            set { dockHandler = value; }
        }

        protected IHotspotControl HotspotControl
        {
            get
            {
                // Returns null when no hotspot dock page exists. A non-null page is cast directly
                // to HotspotDockPanel, so a page of any other type throws InvalidCastException.
                Control hotspotPanel = dockToolManager1.GetDockPage(ClientDockPanelType.Hotspot);
                if (hotspotPanel == null)
                    return null;
                return ((HotspotDockPanel)hotspotPanel).HotspotControl;
            }
        }
        #endregion
    }
    #region MyDevice updates
    public partial class LiveViewerModule: TeldaliaPageBase, IClientModule
    {
        Camera selectedCamera;
        protected Camera SelectedCamera
        {
            get { return selectedCamera; }
            set 
            {
                // An assignment equal to the current camera is ignored, so OnSelectedCameraChanged
                // runs only on an actual change. Clearing a selected camera to null still counts
                // as a change.
                if (selectedCamera == value)
                    return;
                selectedCamera = value;
                OnSelectedCameraChanged();
            }
        }

        private List<GenericListItem> viewTypes = new List<GenericListItem>();

        /// <summary>
        /// Current module tab
        /// </summary>
        private TabPage CurrentPage
        {
            // Casts the selected index of the view tab control to TabPage; index 0 gives the first
            // TabPage value.
            get { return (TabPage)xtraTabControlView.SelectedTabPageIndex; }
        }

        #endregion

        #region Service Code handling

        private TeldaliaTreeList ActiveServiceCodeList
        {
            get
            {
                // Maps the service tab index to a list. Index 0 gives the all-services list and
                // index 1 gives the service list. Any other index, such as 2 or -1 when nothing is
                // selected, gives the user list.
                if (xtraTabControlServiceView.SelectedTabPageIndex == 0)
                    return viewAllServiceTreeList;
                if (xtraTabControlServiceView.SelectedTabPageIndex == 1)
                    return viewServiceTreeList;

                return viewUserTreeList;
            }
        }

        #endregion

        #region FullScreen Mode

        /// <summary>
        /// Both checks are needed: a FullScreen object whose window handle has not been created, or
        /// no longer exists, does not count as full screen.
        /// </summary>
        protected bool IsFullScreenMode { get { return fullScreen != null && fullScreen.IsHandleCreated; } }
        #endregion

    }
}
