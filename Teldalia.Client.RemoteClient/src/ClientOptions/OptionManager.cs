/*
 * Holds the state behind a client options dialog. On construction it snapshots the current user
 * settings and local client config into private fields, and it edits a clone of the session user.
 * Most display and viewer property setters write straight into the client config, so live settings
 * change as the user edits; CancelChanges uses the snapshot to restore only the tab named by
 * CurrentPage. SaveChanges persists that tab's work, retakes the snapshot where needed, saves
 * local settings and raises SaveChangesFinished. Property changes on the settings or the edited
 * user are forwarded as ListChanged, and Dispose detaches the settings handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.AlarmManager.FilterControl;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.RemoteClient.Properties;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Client.RemoteClient.ClientOptions
{
    /// <summary>
    /// Each option has up to three places: the live value in UserSettings or ClientConfig, a
    /// private field read by InitializeData, and for the Display and Streaming options a separate
    /// *Clone field. Cancel copies fields or clones back into the live settings.
    /// </summary>
    public class OptionManager
    {
        #region Options Enum
            /// <summary>
            /// Selects which branch SaveChanges and CancelChanges run. Joystic, Recognition and
            /// None have no case in SaveChanges, and None matches no branch in CancelChanges, so
            /// for None Save only saves local settings and Cancel only raises its event.
            /// </summary>
            public enum TabType { Alarm = 0, User = 1, Display = 2, Joystic = 3, Streaming = 4, Recognition = 5, None = 6 }
        #endregion

        #region Variables

            /// <summary>
            /// Rebuilt by InitializeData. It holds a single EventType model when the connection is
            /// not a ghost connection and stays empty otherwise, which is why SaveChanges checks
            /// Count before reading FilterItems[0].
            /// </summary>
            public List<FilterControlModel> FilterItems { get; private set; }

            /// <summary>
            /// ClientConfig is the same object as DataModel.UserSettings, cast with as. When the
            /// settings are not RemoteClientSettings it is null, and every setter that writes
            /// through it would throw NullReferenceException.
            /// </summary>
            public RemoteClientSettings ClientConfig
            {
                get { return DataModel.UserSettings as RemoteClientSettings; }
            }

        #region Private

            private BRANELORConnection branelorConnection;
            /// <summary>
            /// Working copy of the user edited on the User tab; CancelChanges on that tab swaps it
            /// for a new clone loaded from the data store.
            /// </summary>
            private User selectedUser;

            //Alarm Option
            private TabType currentPage = TabType.Alarm;
            /// <summary>
            /// The alarm, device, server, permitted-device and event-type fields below form the
            /// snapshot taken by InitializeData; CancelChanges on the Alarm tab writes all of them
            /// back, and an Alarm or Display save retakes them.
            /// </summary>
            private bool ignoreNonAlarm;
            private int allPermittedDevice;
            private bool topMost;
            private bool taskbarAlarm;
            private bool taskbarBlink;
            private bool playBeep;
            private bool playWave;
            private int waveSharedFileID;
            private bool popupMessage;
            private bool popupAlarmFilterEnable;
            /// <summary>
            /// Comma-separated event type IDs such as "3,7,". The trailing comma comes from
            /// GetCheckedValues, and the empty piece it leaves after Split is skipped when
            /// InitializeData parses the filter.
            /// </summary>
            private string popupAlarmFilter = String.Empty;
            private bool autoClose;
            private int autoCloseSecond;

            //Device Option
            private bool liveBlinkOption;

            //Server Option
            private bool showCPUWarning;
            /// <summary>
            /// The 70 here lasts only until InitializeData in the constructor overwrites it from
            /// the settings.
            /// </summary>
            private int cpuThreshold = 70;

            //Permitted Devices
            private List<Device> permittedDevices = new List<Device>();
            /// <summary>
            /// Raw permitted-device string from the settings. ReadPermittedDevices parses it into
            /// permittedDevices, and an Alarm-tab cancel writes it back unchanged.
            /// </summary>
            private string xmlPermittedDevices;

            // EntityEvent Infomation
            private bool showMotionDetected = true;
            /// <summary>
            /// These true initialisers are overwritten by InitializeData in the constructor, so
            /// cancel restores the settings values, not these defaults.
            /// </summary>
            private bool showObjectPresense = true;
            private bool showObjectEntered = true;
            private bool showObjectExited = true;
            private bool showObjectAppear = true;
            private bool showObjectDisappear = true;
            private bool showObjectStopped = true;
            private bool showDwell = true;
            private bool showDirectionViolation = true;
            private bool showSpeedViolation = true;
            private bool showTailgating = true;
            private bool showCameraTamper = true;
            private bool showSmoke = true;
            private bool showFire = true;
            private bool showLineCounterA = true;
            private bool showLineCounterB = true;
            private bool showFalling = true;
            private bool showCrashing = true;
            private bool showRemoved = true;
            private bool showSensorAck = true;

            //Display visual options
            private bool userFontOption;
            private bool gdiModeOption;
            private bool displayToolbar;
            /// <summary>
            /// Per-device camera name colour edits handed in through DeviceOSDColorSettingDatas and
            /// written to the data model by SaveCameraNameOSDSetting on a Display save.
            /// </summary>
            private SortedBindingList<DeviceOSDColorSettingData> deviceOSDColorSettingDatas = new SortedBindingList<DeviceOSDColorSettingData>();

            /// <summary>
            /// Clones of the GDI and toolbar choices as read at the last InitializeData; the
            /// Original* properties expose them, and a Display-tab cancel writes them back into
            /// ClientConfig.
            /// </summary>
            private bool gdiModeOptionClone;
            private bool displayToolbarClone;

            // use the color which is for the live viewer display the camera name

            private bool useCameraNameOSDColor;
            private bool useCameraNameOSDColorClone;
            /// <summary>
            /// Dirty flag set only by the DeviceOSDColorSettingDatas setter.
            /// SaveCameraNameOSDSetting does nothing while it is false, clears it before writing,
            /// and sets it again if the write throws.
            /// </summary>
            private bool isChangeCameraNameOSDColor;

            //Starting Viewer Option
            private bool startingViewer;
            private bool startingViewerClone;
            /// <summary>
            /// -1 is only the initial value; InitializeData replaces both the ID and its clone with
            /// ClientConfig.StartingViewerID.
            /// </summary>
            private int startingViewerID = -1;
            private int startingViewerIDClone = -1;
            private bool startingViewerFullScreen;
            private bool startingViewerFullScreenClone;

            private bool startingSecondLiveViewer;
            private bool startingSecondLiveViewerClone;
            private int startingSecondLiveViewerID = -1;
            private int startingSecondLiveViewerIDClone = -1;

            private bool secondViewerModule;
            private bool secondViewerModuleClone;

            private bool useRecognitionInLiveViewer;
            private bool useRecognitionInLiveViewerClone;

            private string secondViewerModuleType = String.Empty;
            private string secondViewerModuleTypeClone = String.Empty;

            //Force osd setting
            private string osdFontNameOption = String.Empty;
            /// <summary>
            /// The live and search OSD fields below are snapshotted by InitializeData and written
            /// back by a Display-tab cancel; nothing in this class edits them otherwise.
            /// </summary>
            private int osdFontSizeOption = 8;
            private string osdColor = "White";
            private string osdFontStyle = String.Empty;
            private bool showOSD;
            private bool showCameraName;
            private bool showFPS;
            private bool showBPS;
            private bool showDate;
            private bool showTime;
            private bool showResolution;
            private bool showRecordingMode;
            private bool showDeviceCode;
            private VisibleDeviceCodeType deviceCodeType;

            private bool showSearchOSD;
            private bool showSearchCameraName;
            private bool showSearchFPS;
            private bool showSearchBPS;
            private bool showSearchDate;
            private bool showSearchTime;
            private bool showSearchResolution;
            private bool showSearchRecordingMode;
            private bool showSearchDeviceCode;
            private VisibleDeviceCodeType searchDeviceCodeType;

            private bool showMetaUse = true;
            private bool showMetaNonAlarmed = true;
            private bool showMetaHeights = true;
            private bool showMetaSpeed = true;
            private bool showMetaMasking = true;
            private bool showMetaZones = true;
            private bool showMetaArea = true;
            private bool showMetaClassification = true;
            private bool showMetaCounters = true;
            private bool showMetaColSig = true;
            private bool showMetaMultipleColors = true;


            //Joystick options
            private bool useJoystickClone;
            /// <summary>
            /// Joystick values exist here only as clones. No property edits them; InitializeData
            /// reads them from ClientConfig, which replaces these string defaults, and a
            /// Joystic-tab cancel writes them back.
            /// </summary>
            private string joystickProtocolClone = String.Empty;
            private string comPortClone = String.Empty;
            private string dataBitClone = "8";
            private string parityClone = String.Empty;
            private string stopBitClone = "1";
            private string baudRateClone = "0";

            //Streaming options
            private bool autoSelectHighResolutionClone;
            /// <summary>
            /// A Streaming-tab save passes ClientConfig.AutoSelectHighResolution to the video
            /// manager, and a Streaming-tab cancel restores the clone into ClientConfig.
            /// </summary>
            private bool autoSelectHighResolution;

            //Recognition
            private string lprAddress = String.Empty;
            /// <summary>
            /// InitializeData fills the recognition address and port fields from ClientConfig.
            /// Their properties change only these fields, not ClientConfig, and a Recognition-tab
            /// cancel copies the fields into ClientConfig.
            /// </summary>
            private int lprPort;
            private string faceRecognitionAddress = String.Empty;
            private int faceRecognitionPort;

            private bool useLPRServerInLiveViewer;
            private bool useLPRServerInLiveViewerClone;
            private bool useFaceRecognitionServerInLiveViewer;
            private bool useFaceRecognitionServerInLiveViewerClone;

            #endregion
        #endregion

        #region Constructor

            /// <summary>
            /// InitializeData needs branelorConnection for DataModel and ClientConfig, so the
            /// connection is stored first. The snapshot is taken before the handlers are attached.
            /// The User tab edits the object returned by User.Clone, not branelorConnection.User
            /// itself.
            /// </summary>
            public OptionManager(BRANELORConnection branelorConnection)
            {
                this.branelorConnection = branelorConnection;
                this.selectedUser = branelorConnection.User.Clone();
                InitializeData();
                InitializeEvent();
            }

        #endregion

        #region Properties

            /// <summary>
            /// Returns the current working copy. After a User-tab cancel this is a different
            /// object, so an earlier reference would still point at the discarded copy.
            /// </summary>
            public User SelectedUser { get { return selectedUser; } }

            public DataModel DataModel
            {
                // Null when the connection's Data is not a DataModel; almost every member of this
                // class dereferences it.
                get { return branelorConnection.Data as DataModel; }
            }

            public int UserID
            {
                // Comes from the session user on the connection, not from the edited SelectedUser.
                get { return branelorConnection.User.UserID; }
            }

            public BRANELORConnection Connect
            {
                get { return branelorConnection; }
            }

            /// <summary>
            /// SaveChanges and CancelChanges both branch on this, so set it to the tab being
            /// handled before calling them; it starts as Alarm.
            /// </summary>
            public TabType CurrentPage
            {
                get { return currentPage; }
                set { currentPage = value; }
            }

            //Permitted Devices proeprties
            public List<Device> PermittedDevices
            {
                get { return permittedDevices; }
                // Assigning a list immediately serialises it into UserSettings.PermittedDevices
                // through SetDataPermittedDevices; changing the contents of the returned list does
                // not.
                set
                {
                    permittedDevices = value;
                    SetDataPermittedDevices();
                }
            }

            //Use GDI instead of Direct Draw
            public bool GDIModeOption
            {
                get { return gdiModeOption; }
                set
                {
                    // The value goes straight into ClientConfig. The video manager receives the
                    // GDI choice only when InitializeData runs, which happens in the constructor
                    // and on an Alarm or Display save.
                    gdiModeOption = value;
                    ClientConfig.UseGDIMode = value;
                }
            }
            public bool OriginalGDIModeOption
            {
                get { return gdiModeOptionClone; }
            }

            //Show Display Toolbar
            public bool DisplayToolbar
            {
                get { return displayToolbar; }
                set
                {
                    displayToolbar = value;
                    ClientConfig.UseDisplayToolbar = value;
                }
            }

            public bool OriginalDisplayToolbar
            {
                get { return displayToolbarClone; }
            }

            public bool UseCameraNameOSDColor
            {
                get { return useCameraNameOSDColor; }
                set
                {
                    useCameraNameOSDColor = value;
                    ClientConfig.UseCameraNameOSDColor = value;
                }
            }
            public bool OriginaluseCameraNameOSDColor
            {
                get { return useCameraNameOSDColorClone; }
            }

            /// <summary>
            /// Write-only. Any assignment, even of the same list, marks the colours as changed for
            /// the next Display-tab save.
            /// </summary>
            public SortedBindingList<DeviceOSDColorSettingData> DeviceOSDColorSettingDatas
            {
                set
                {
                    isChangeCameraNameOSDColor = true;
                    deviceOSDColorSettingDatas = value;
                }
            }

            //Starting Viewer Option

            public bool StartingViewer
            {
                get { return startingViewer; }
                set
                {
                    startingViewer = value;
                    ClientConfig.StartingViewer = value;
                }
            }

            public bool OriginalStartingViewer
            {
                get { return startingViewerClone; }
            }

            public bool StartingViewerFullScreen
            {
                get { return startingViewerFullScreen; }
                set
                {
                    startingViewerFullScreen = value;
                    ClientConfig.StartingViewerFullScreen = value;
                }
            }
            public bool OriginalStartingViewerFullScreen
            {
                get { return startingViewerFullScreenClone; }
            }

            public bool StartingSecondLiveViewer
            {
                get { return startingSecondLiveViewer; }
                set
                {
                    startingSecondLiveViewer = value;
                    ClientConfig.StartingSecondLiveViewer = value;
                }
            }

            public bool OriginalStartingSecondLiveViewer
            {
                get { return startingSecondLiveViewerClone; }
            }


            public int StartingViewerID
            {
                get { return startingViewerID; }
                set
                {
                    startingViewerID = value;
                    ClientConfig.StartingViewerID = value;
                }
            }
            public int OriginalStartingViewerID
            {
                get { return startingViewerIDClone; }
            }

            public int StartingSecondLiveViewerID
            {
                get { return startingSecondLiveViewerID; }
                set
                {
                    startingSecondLiveViewerID = value;
                    ClientConfig.StartingSecondLiveViewerID = value;
                }
            }
            public int OriginalStartingSecondLiveViewerID
            {
                get { return startingSecondLiveViewerIDClone; }
            }

            public bool SecondViewerMoudle
            {
                get { return secondViewerModule; }
                set
                {
                    secondViewerModule = value;
                    ClientConfig.SecondViewerMoudle = value;
                }
            }
            public bool OriginalSecondViewerMoudle
            {
                get { return secondViewerModuleClone; }
            }

            public bool UseRecognitionInLiveViewer
            {
                get { return useRecognitionInLiveViewer; }
                set
                {
                    useRecognitionInLiveViewer = value;
                    ClientConfig.UseRecognitionInLiveViewer = value;
                }
            }
            public bool OriginalUseRecognitionInLiveViewer
            {
                get { return useRecognitionInLiveViewerClone; }
            }

            public bool UseLPRServerInLiveViewer
            {
                get { return useLPRServerInLiveViewer; }
                set
                {
                    useLPRServerInLiveViewer = value;
                    ClientConfig.UseLPRServerInLiveViewer = value;
                }
            }

            public bool OriginalUseLPRServerInLiveViewer
            {
                get { return useLPRServerInLiveViewerClone; }
            }

            public bool UseFaceRecognitionServerInLiveViewer
            {
                get { return useFaceRecognitionServerInLiveViewer; }
                set
                {
                    useFaceRecognitionServerInLiveViewer = value;
                    ClientConfig.UseFaceRecognitionServerInLiveViewer = value;
                }
            }

            public bool OriginalUseFaceRecognitionServerInLiveViewer
            {
                get { return useFaceRecognitionServerInLiveViewerClone; }
            }

            public string SecondViewerMoudleType
            {
                get { return secondViewerModuleType; }
                set
                {
                    secondViewerModuleType = value;
                    ClientConfig.SecondViewerMoudleType = value;
                }
            }
            public string OriginalSecondViewerMoudleType
            {
                get { return secondViewerModuleTypeClone; }
            }

            // Read Only Property
            public bool IsUserSaveOk
            {
                // Although this is a property, reading it can show message boxes and change
                // SelectedUser. When PasswordChanged reports a change, it rejects a password that
                // fails IsValidPassword or differs from ConfirmPassword. Otherwise it replaces the
                // password with its MD5 hash, stamps PasswordChangedTime in UTC and resets the
                // confirmation. It returns true without changes when the password is unchanged.
                get
                {
                    if (SelectedUser.PasswordChanged())
                    {
                        if (IsValidPassword(SelectedUser.Password) == false)
                        {
                            CustomMessageBox.Show(Resources.MsgInvalidPassword, Resources.WarningMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        // IsValidPassword has already required a non-empty password by this point,
                        // so this test comes down to CompareTo finding the password and its
                        // confirmation unequal.
                        if (SelectedUser.Password != null && SelectedUser.Password.Length > 0 && (SelectedUser.Password.CompareTo(SelectedUser.ConfirmPassword) != 0))
                        {
                            CustomMessageBox.Show(Resources.ClientOptionForm_PasswordNotMatchMessage, Resources.WarningMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }

                        // Hashing happens here, before SaveChanges writes the user. SaveChanges
                        // then copies PasswordChangedTime into the password rule's LastUpdated.
                        SelectedUser.Password = TeldaliaEncryption.GetMd5Hash(SelectedUser.Password);
                        SelectedUser.PasswordChangedTime = DateTime.UtcNow;
                        SelectedUser.ResetConfirmPassword();
                    }
                    return true;
                }
            }

            /// <summary>
            /// Read live from the settings rather than from the snapshot, as is GetSearchOSDKind.
            /// </summary>
            public OSDKind GetLiveOSDKind
            {
                get { return DataModel.UserSettings.CurrentOSDKind; }
            }

            public OSDKind GetSearchOSDKind
            {
                get { return DataModel.UserSettings.CurrentSearchOSDKind; }
            }

            //Recognition

            public string LPRAddress
            {
                get { return lprAddress; }
                set { lprAddress = value; }
            }
            public int LPRPort
            {
                get { return lprPort; }
                set { lprPort = value; }
            }

            public string FaceRecognitionAddress
            {
                get { return faceRecognitionAddress; }
                set { faceRecognitionAddress = value; }
            }
            public int FaceRecognitionPort
            {
                get { return faceRecognitionPort; }
                set { faceRecognitionPort = value; }
            }

        #endregion

        #region Event

            public event EventHandler ListChanged;
            /// <summary>
            /// Public so the dialog can raise it too. The sender passed on is objectControl, which
            /// both internal handlers set to this manager.
            /// </summary>
            public void OnListChanged(object objectControl)
            {
                if (ListChanged == null)
                    return;
                ListChanged(objectControl, EventArgs.Empty);
            }

            public event EventHandler SaveChangesFinished;
            /// <summary>
            /// Raised at the end of SaveChanges, after local settings are saved. It is not reached
            /// when the camera colour save throws.
            /// </summary>
            private void OnSaveChangesFinished()
            {
                if (SaveChangesFinished == null)
                    return;
                SaveChangesFinished(this, EventArgs.Empty);
            }

            public event EventHandler CancelChangesFinished;
            /// <summary>
            /// Raised as the last step of CancelChanges, whatever CurrentPage is.
            /// </summary>
            private void OnCancelChangesFinished()
            {
                if (CancelChangesFinished == null)
                    return;
                CancelChangesFinished(this, EventArgs.Empty);
            }

        #endregion

        #region Methods

            /// <summary>
            /// Takes the snapshot that CancelChanges restores. Settings-backed options come from
            /// DataModel.UserSettings and local ones from ClientConfig; the Display and Streaming
            /// values are stored twice, as working value and clone. It also rebuilds FilterItems,
            /// pushes the GDI choice to the video manager and reparses permitted devices. Because
            /// it runs after each Alarm or Display save, a later cancel returns to the saved state.
            /// </summary>
            private void InitializeData()
            {
                //init data
                //Alarm
                ignoreNonAlarm = DataModel.UserSettings.NonAlarmEventOption;
                allPermittedDevice = DataModel.UserSettings.AllPermittedDeviceOption;
                topMost = DataModel.UserSettings.TopMostOption;
                taskbarAlarm = DataModel.UserSettings.TaskbarAlarmOption;
                taskbarBlink = DataModel.UserSettings.TaskbarBlinkOption;
                playBeep = DataModel.UserSettings.PlayBeepOption;
                playWave = DataModel.UserSettings.PlayWaveOption;
                waveSharedFileID = DataModel.UserSettings.PlayWaveSharedFileID;
                popupMessage = DataModel.UserSettings.PopupMessageOption;

                //Alarm popup message Filter
                popupAlarmFilterEnable = DataModel.UserSettings.PopupAlarmFilterEnableOption;
                popupAlarmFilter = DataModel.UserSettings.PopupAlarmFilterOption;

                autoClose = DataModel.UserSettings.AutoCloseOption;
                autoCloseSecond = DataModel.UserSettings.AutoCloseSecondOption;

                //Device
                liveBlinkOption = DataModel.UserSettings.LiveBlinkOption;

                //Server
                showCPUWarning = DataModel.UserSettings.ShowCPUWarning;
                cpuThreshold = DataModel.UserSettings.CpuThreshold;

                //Permitted Devices
                xmlPermittedDevices = DataModel.UserSettings.PermittedDevices;

                // EntityEvent
                showMotionDetected = DataModel.UserSettings.ShowMotionDetected;
                showObjectPresense = DataModel.UserSettings.ShowObjectPresense;
                showObjectEntered = DataModel.UserSettings.ShowObjectEntered;
                showObjectExited = DataModel.UserSettings.ShowObjectExited;
                showObjectAppear = DataModel.UserSettings.ShowObjectAppear;
                showObjectDisappear = DataModel.UserSettings.ShowObjectDisappear;
                showObjectStopped = DataModel.UserSettings.ShowObjectStopped;
                showDwell = DataModel.UserSettings.ShowDwell;
                showDirectionViolation = DataModel.UserSettings.ShowDirectionViolation;
                showSpeedViolation = DataModel.UserSettings.ShowSpeedViolation;
                showTailgating = DataModel.UserSettings.ShowTailgating;
                showCameraTamper = DataModel.UserSettings.ShowCameraTamper;
                showSmoke = DataModel.UserSettings.ShowSmoke;
                showFire = DataModel.UserSettings.ShowFire;
                showLineCounterA = DataModel.UserSettings.ShowLineCounterA;
                showLineCounterB = DataModel.UserSettings.ShowLineCounterB;
                showFalling = DataModel.UserSettings.ShowFalling;
                showCrashing = DataModel.UserSettings.ShowCrashing;
                showRemoved = DataModel.UserSettings.ShowRemoved;
                showSensorAck = DataModel.UserSettings.ShowSensorAck;

                //Alarm popup message Filter
                FilterItems = new List<FilterControlModel>();

                // Ghost connections get no event filter, which leaves FilterItems empty.
                if (!branelorConnection.IsConnectionGhost)
                {
                    List<FilterControlItem> popupAlarmFilterItems = new List<FilterControlItem>();

                    // Add all Events of parameter 'In Camera Log' = TRUE and 'System' = FALSE and 'Allow Custom Log Setting' = TRUE
                    foreach (EventType eventTypeFilter in DataModel.EventTypes.Sort("EventTypeName"))
                    {
                        // Only event types that are in the alarm log, not in the system log, and
                        // allow custom log settings can be picked; they are visited sorted by
                        // EventTypeName.
                        if (eventTypeFilter.InAlarmLog && !eventTypeFilter.InSystemLog && eventTypeFilter.AllowCustomLogSetting)
                        {
                            // A candidate is checked when its ID appears in the stored list. With
                            // the filter "3,7," an event type whose ID is 7 is checked and the
                            // trailing empty piece is skipped. A piece that is not a number makes
                            // Convert.ToInt32 throw FormatException.
                            string[] filteredEventTypeIDs = popupAlarmFilter.Split(',');
                            bool isChecked = false;

                            foreach (string eventTypeID in filteredEventTypeIDs)
                            {
                                if (eventTypeID != string.Empty)
                                {
                                    if (Convert.ToInt32(eventTypeID) == eventTypeFilter.ID)
                                    {
                                        isChecked = true;
                                        break;
                                    }
                                }
                            }

                            popupAlarmFilterItems.Add(new FilterControlItem(eventTypeFilter, eventTypeFilter.EventTypeName, eventTypeFilter.EventTypeID, isChecked));
                        }
                    }

                    FilterItems.Clear();
                    // A single EventType model carries all the candidates; SaveChanges reads the
                    // checked ones back from FilterItems[0].Items.
                    FilterItems.Add(new FilterControlModel(FilterSettingType.EventType, "Event", false, popupAlarmFilterItems, DataModel));
                }

                //Display visual options
                userFontOption = DataModel.UserSettings.UserFontOption;

                useCameraNameOSDColor = DataModel.UserSettings.UseCameraNameOSDColor;
                useCameraNameOSDColorClone = DataModel.UserSettings.UseCameraNameOSDColor;
                
                gdiModeOption = ClientConfig.UseGDIMode;
                gdiModeOptionClone = ClientConfig.UseGDIMode;

                displayToolbar = ClientConfig.UseDisplayToolbar;
                displayToolbarClone = ClientConfig.UseDisplayToolbar;

                //Starting viewer option
                startingViewer = ClientConfig.StartingViewer;
                startingViewerClone = ClientConfig.StartingViewer;

                startingViewerFullScreen = ClientConfig.StartingViewerFullScreen;
                startingViewerFullScreenClone = ClientConfig.StartingViewerFullScreen;

                startingViewerID = ClientConfig.StartingViewerID;
                startingViewerIDClone = ClientConfig.StartingViewerID;

                startingSecondLiveViewerID = ClientConfig.StartingSecondLiveViewerID;
                startingSecondLiveViewerIDClone = ClientConfig.StartingSecondLiveViewerID;

                startingSecondLiveViewer = ClientConfig.StartingSecondLiveViewer;
                startingSecondLiveViewerClone = ClientConfig.StartingSecondLiveViewer;

                secondViewerModule = ClientConfig.SecondViewerMoudle;
                secondViewerModuleClone = ClientConfig.SecondViewerMoudle;

                useRecognitionInLiveViewer = ClientConfig.UseRecognitionInLiveViewer;
                useRecognitionInLiveViewerClone = ClientConfig.UseRecognitionInLiveViewer;

                secondViewerModuleType = ClientConfig.SecondViewerMoudleType;
                secondViewerModuleTypeClone = ClientConfig.SecondViewerMoudleType;

                //Force osd setting
                osdFontNameOption = DataModel.UserSettings.OSDFontNameOption;
                osdFontSizeOption = DataModel.UserSettings.OSDFontSizeOption;
                osdColor = DataModel.UserSettings.OSDFontColorOption;
                osdFontStyle = DataModel.UserSettings.OSDFontStyleOption;

                showOSD = DataModel.UserSettings.ShowOSDOption;
                showCameraName = DataModel.UserSettings.ShowCameraNameOption;
                showFPS = DataModel.UserSettings.ShowFPSOption;
                showBPS = DataModel.UserSettings.ShowBPSOption;
                showDate = DataModel.UserSettings.ShowDateOption;
                showTime = DataModel.UserSettings.ShowTimeOption;
                showResolution = DataModel.UserSettings.ShowResolutionOption;
                showRecordingMode = DataModel.UserSettings.ShowRecordingModeOption;
                showDeviceCode = DataModel.UserSettings.ShowDeviceCodeOption;
                deviceCodeType = DataModel.UserSettings.DeviceCodeType;

                showSearchOSD = DataModel.UserSettings.ShowSearchOSDOption;
                showSearchCameraName = DataModel.UserSettings.ShowSearchCameraNameOption;
                showSearchFPS = DataModel.UserSettings.ShowSearchFPSOption;
                showSearchBPS = DataModel.UserSettings.ShowSearchBPSOption;
                showSearchDate = DataModel.UserSettings.ShowSearchDateOption;
                showSearchTime = DataModel.UserSettings.ShowSearchTimeOption;
                showSearchResolution = DataModel.UserSettings.ShowSearchResolutionOption;
                showSearchRecordingMode = DataModel.UserSettings.ShowSearchRecordingModeOption;
                showSearchDeviceCode = DataModel.UserSettings.ShowSearchDeviceCodeOption;
                searchDeviceCodeType = DataModel.UserSettings.SearchDeviceCodeType;

                showMetaUse = DataModel.UserSettings.ShowMetaUse;
                showMetaNonAlarmed = DataModel.UserSettings.ShowMetaNonAlarmed;
                showMetaHeights = DataModel.UserSettings.ShowMetaHeights;
                showMetaSpeed = DataModel.UserSettings.ShowMetaSpeed;
                showMetaMasking = DataModel.UserSettings.ShowMetaMasking;
                showMetaZones = DataModel.UserSettings.ShowMetaZones;
                showMetaArea = DataModel.UserSettings.ShowMetaArea;
                showMetaClassification = DataModel.UserSettings.ShowMetaClassification;
                showMetaCounters = DataModel.UserSettings.ShowMetaCounters;
                showMetaColSig = DataModel.UserSettings.ShowMetaColSig;
                showMetaMultipleColors = DataModel.UserSettings.ShowMetaMultipleColors;

                //Joystick
                joystickProtocolClone = ClientConfig.Protocol;
                comPortClone = ClientConfig.Comport;
                dataBitClone = ClientConfig.DataBits;
                parityClone = ClientConfig.Parity;
                stopBitClone = ClientConfig.StopBits;
                baudRateClone = ClientConfig.BaudRate;
                useJoystickClone = ClientConfig.UseJoystick;

                //Streaming
                autoSelectHighResolution = ClientConfig.AutoSelectHighResolution;
                autoSelectHighResolutionClone = ClientConfig.AutoSelectHighResolution;

                //Recognition
                lprAddress = ClientConfig.LPRAddress;
                lprPort = ClientConfig.LPRPort;
                faceRecognitionAddress = ClientConfig.FaceRecognitionAddress;
                faceRecognitionPort = ClientConfig.FaceRecognitionPort;

                // Direct draw is requested exactly when GDI mode is off, using the value now in
                // ClientConfig.
                branelorConnection.VideoManager.SetUseDirectDraw(-1, !ClientConfig.UseGDIMode);
                // Runs after xmlPermittedDevices has been read above, so it parses the fresh
                // string.
                ReadPermittedDevices();
            }

            private void ReadPermittedDevices()
            {
                // A null or empty string leaves permittedDevices as it was, which on first load is
                // the empty list.
                if (string.IsNullOrEmpty(xmlPermittedDevices))
                    return;
                permittedDevices = DataModel.UserSettings.GetPermittedDevices(xmlPermittedDevices);
            }

            /// <summary>
            /// Both handlers only raise ListChanged. The settings handler is removed in Dispose and
            /// around the Alarm-tab restore; the user handler is attached to the clone current at
            /// construction.
            /// </summary>
            private void InitializeEvent()
            {
                DataModel.UserSettings.PropertyChanged += UserSettings_PropertyChanged;
                selectedUser.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(selectedUser_PropertyChanged);
            }

            private void SetDataPermittedDevices()
            {
                // Every ID is prefixed with '|', so devices 5 and 9 give "|5|9" and an empty list
                // gives an empty string. A null list makes the foreach throw.
                string permittedDeviceIDs = string.Empty;
                foreach (Device device in permittedDevices)
                {
                    permittedDeviceIDs = permittedDeviceIDs + '|' + device.DeviceID;
                }
                DataModel.UserSettings.PermittedDevices = permittedDeviceIDs;
            }

            private bool IsValidPassword(string password)
            {
                // A password needs at least six characters, at least one letter A to Z and at
                // least one digit 0 to 9. Upper-casing first lets the single A to Z range also
                // accept lower-case letters, so "abc123" passes, "abcdef" fails for lack of a
                // digit, and "ab12" fails on length. Other characters are allowed but count toward
                // neither test.
                if (string.IsNullOrEmpty(password) || (password.Length < 6)) return false;
                bool hasLetter = false;
                bool hasDigit = false;
                string upperCasePassword = password.ToUpperInvariant();
                foreach (char ch in upperCasePassword.ToCharArray())
                {
                    if (('A' <= ch) && (ch <= 'Z'))
                    {
                        hasLetter = true;
                    }
                    else if (('0' <= ch) && (ch <= '9'))
                    {
                        hasDigit = true;
                    }
                }

                if (hasLetter && hasDigit)
                {
                    return true;
                }

                return false;
            }

            private string GetCheckedValues(List<FilterControlItem> list)
            {
                // Joins the Id of each checked item and puts a comma after every one, so checked
                // items 3 and 7 give "3,7,". With none checked the result is an empty string, and
                // no event type is checked when the filter is next parsed.
                string checkedValues = "";

                foreach (FilterControlItem item in list)
                {
                    if (item.IsChecked)
                    {
                        checkedValues = checkedValues + Convert.ToString(item.Id) + ",";
                    }
                }

                return checkedValues;
            }

            private void SaveCameraNameOSDSetting()
            {
                // Runs only on a Display-tab save after colours were handed in; an Alarm-tab save
                // or an untouched list skips it.
                if (CurrentPage != TabType.Display || !isChangeCameraNameOSDColor)
                {
                    return;
                }

                // Cleared before writing so a successful save is not repeated; the catch block
                // sets it again so a retry writes the same edits.
                isChangeCameraNameOSDColor = false;

                // Attribute name for new colour settings: the type name, a dot, then the
                // camera-name setting name.
                string settingName = string.Format(@"{0}.{1}", typeof(DeviceOSDColorSettingData).Name, DeviceOSDColorSettingData.CameraNameSettingName);
                // The waiting form is closed on both the success path and the failure path below.
                Form frm = WaitingFormCreater.AsyncCreate(WaitingFormStyle.Progress, Resources.PleaseWait, Resources.SaveCameraOSDColor);

                try
                {
                    // Every add, update and delete goes into this one transaction, committed by
                    // the single Commit call after the loop.
                    using (TransactionTask task = new TransactionTask(DataModel))
                    {
                        DeviceSettingsManager deviceSettingsManager = new DeviceSettingsManager(DataModel);
                        foreach (DeviceOSDColorSettingData deviceOSDColorSettingData in deviceOSDColorSettingDatas)
                        {
                            // Entries without a device are skipped because every branch needs
                            // Device.DeviceID.
                            if (deviceOSDColorSettingData.Device == null)
                                continue;
                            
                            // Add and Update act only on checked entries. Del acts whatever
                            // Checked is and removes every setting of the device whose attribute
                            // begins with the type name.
                            if (deviceOSDColorSettingData.Checked && deviceOSDColorSettingData.EditType == DeviceOSDColorSettingData.ColorEditType.Add)
                            {
                                task.AddEntity(new DeviceSetting(deviceOSDColorSettingData.Device.DeviceID, settingName,
                                                                 deviceOSDColorSettingData.CameraNameColor));
                            }
                            else if (deviceOSDColorSettingData.Checked &&
                                     deviceOSDColorSettingData.EditType == DeviceOSDColorSettingData.ColorEditType.Update)
                            {
                                // Edits a clone of the existing setting. When the device has no
                                // matching setting, nothing is written for this entry.
                                DeviceSetting deviceSetting = GetDeviceSetting(deviceOSDColorSettingData);

                                if (deviceSetting != null)
                                {
                                    deviceSetting.Value = deviceOSDColorSettingData.CameraNameColor;
                                    task.UpdateEntity(deviceSetting);
                                }
                            }
                            else if (deviceOSDColorSettingData.EditType == DeviceOSDColorSettingData.ColorEditType.Del)
                            {
                                var deviceSettings = DataModel.GetEntityList<DeviceSetting>().Filter(EntityField.DeviceSetting_DeviceID, deviceOSDColorSettingData.Device.DeviceID);
                                foreach (DeviceSetting deviceSetting in deviceSettings)
                                {
                                    // Ordinal IndexOf equal to 0 is a prefix test, so it matches
                                    // any setting whose attribute starts with the type name, not
                                    // only the camera-name one.
                                    if (deviceSetting.Attribute.IndexOf(typeof(DeviceOSDColorSettingData).Name, StringComparison.Ordinal) == 0)
                                    {
                                        task.DeleteEntity<DeviceSetting>(deviceSetting.ID);
                                    }
                                }
                            }
                        }
                        task.Commit();
                    }
                }
                catch (Exception ex)
                {
                    // Logs the error, restores the dirty flag, closes the waiting form and
                    // rethrows. SaveChanges therefore stops before saving local settings and
                    // raising SaveChangesFinished.
                    LogWriter.WriteLogEntry(ex);
                    isChangeCameraNameOSDColor = true;
                    WaitingFormCreater.Close(frm);
                    throw;
                }

                WaitingFormCreater.Close(frm);
            }

            /// <summary>
            /// Looks through the device's settings, filtered by device ID, and returns a clone of
            /// the first whose attribute starts with the type name, or null when none does.
            /// </summary>
            private DeviceSetting GetDeviceSetting(DeviceOSDColorSettingData settingData)
            {
                var settings = DataModel.GetEntityList<DeviceSetting>().Filter(EntityField.DeviceSetting_DeviceID, settingData.Device.DeviceID);


                foreach (DeviceSetting deviceSetting in DataModel.GetEntityList<DeviceSetting>().Filter(EntityField.DeviceSetting_DeviceID, settingData.Device.DeviceID))
                {
                    if (deviceSetting.Attribute.IndexOf(typeof(DeviceOSDColorSettingData).Name, StringComparison.Ordinal) == 0)
                    {
                        return deviceSetting.Clone();
                    }
                }
                return null;
            }
            /// <summary>
            /// Creates a default OSDSetting through the connection's settings, keeps it in
            /// DefaultOSDSetting and passes it to SaveObjectToDefaultSettings with false.
            /// </summary>
            public void SetDefaultSetting()
            {
                DefaultOSDSetting = branelorConnection.UserSettings.CreateDefaultSettingInstance<OSDSetting>();
                branelorConnection.UserSettings.SaveObjectToDefaultSettings(DefaultOSDSetting, false);
            }
            
            /// <summary>
            /// Persists only CurrentPage's work, then always saves local settings and raises
            /// SaveChangesFinished. In this class, only IsUserSaveOk sets the PasswordChangedTime
            /// used by the User case. For Joystic, Recognition and None, SaveLocalSettings writes
            /// whatever ClientConfig already holds.
            /// </summary>
            public void SaveChanges(bool isDispose)
            {
                switch (CurrentPage)
                {
                    case TabType.User:
                        // The user and its password rule are committed in two separate
                        // transactions, the user first.
                        using (TransactionTask task = new TransactionTask(DataModel))
                        {
                            task.UpdateEntity(SelectedUser);
                            task.Commit();
                        }
                        using (TransactionTask passwordChangedTask = new TransactionTask(DataModel))
                        {
                            // A user without a password rule skips the second commit. LastUpdated
                            // is copied from PasswordChangedTime even when the password did not
                            // change in this session.
                            if (SelectedUser.PasswordRule != null)
                            {
                                PasswordRule passwordRule = SelectedUser.PasswordRule.Clone();
                                passwordRule.LastUpdated = SelectedUser.PasswordChangedTime;
                                passwordChangedTask.UpdateEntity(passwordRule);
                                passwordChangedTask.Commit();
                            }
                        }
                        break;

                    case TabType.Alarm:
                    case TabType.Display:
                        if (FilterItems.Count > 0)
                        {
                            // Turns the checked filter items into the comma list and stores it in
                            // the settings before the snapshot is retaken.
                            popupAlarmFilter = GetCheckedValues(FilterItems[0].Items);
                            DataModel.UserSettings.PopupAlarmFilterOption = popupAlarmFilter;
                        }

                        // Retakes the snapshot so a later cancel returns to what was just saved,
                        // and rebuilds FilterItems from the new filter string.
                        InitializeData();
                        // Called for both tabs, but it returns at once unless CurrentPage is
                        // Display.
                        SaveCameraNameOSDSetting();
                        break;
                    case TabType.Streaming:
                        // Copies the value the Streaming tab left in ClientConfig into the video
                        // manager.
                        branelorConnection.VideoManager.AutoSelectHighResolution = ClientConfig.AutoSelectHighResolution;
                        break;
                }
                ClientConfig.SaveLocalSettings();
                OnSaveChangesFinished();
            }

            /// <summary>
            /// Restores the snapshot for CurrentPage only, writing values back into UserSettings or
            /// ClientConfig or reloading the user, then raises CancelChangesFinished. Edits made on
            /// other tabs stay in place.
            /// </summary>
            public void CancelChanges()
            {
                if (CurrentPage == TabType.Alarm)
                {
                    // Detached while restoring so the many setter calls below do not each raise
                    // ListChanged, then reattached at the end of this branch. An exception in
                    // between would leave it detached.
                    DataModel.UserSettings.PropertyChanged -= UserSettings_PropertyChanged;

                    DataModel.UserSettings.NonAlarmEventOption = ignoreNonAlarm;
                    DataModel.UserSettings.AllPermittedDeviceOption = allPermittedDevice;
                    DataModel.UserSettings.TopMostOption = topMost;
                    DataModel.UserSettings.TaskbarAlarmOption = taskbarAlarm;
                    DataModel.UserSettings.TaskbarBlinkOption = taskbarBlink;
                    DataModel.UserSettings.PlayBeepOption = playBeep;
                    DataModel.UserSettings.PlayWaveSharedFileID = waveSharedFileID;
                    DataModel.UserSettings.PlayWaveOption = playWave;
                    DataModel.UserSettings.PopupMessageOption = popupMessage;
                    DataModel.UserSettings.PopupAlarmFilterOption = popupAlarmFilter;
                    DataModel.UserSettings.PopupAlarmFilterEnableOption = popupAlarmFilterEnable;
                    DataModel.UserSettings.AutoCloseOption = autoClose;
                    DataModel.UserSettings.AutoCloseSecondOption = autoCloseSecond;
                    DataModel.UserSettings.LiveBlinkOption = liveBlinkOption;
                    DataModel.UserSettings.ShowCPUWarning = showCPUWarning;
                    DataModel.UserSettings.CpuThreshold = cpuThreshold;
                    // Restores the raw string, undoing any PermittedDevices assignment;
                    // permittedDevices itself is not reparsed here.
                    DataModel.UserSettings.PermittedDevices = xmlPermittedDevices;

                    DataModel.UserSettings.ShowMotionDetected = showMotionDetected;
                    DataModel.UserSettings.ShowObjectPresense = showObjectPresense;
                    DataModel.UserSettings.ShowObjectEntered = showObjectEntered;
                    DataModel.UserSettings.ShowObjectExited = showObjectExited;
                    DataModel.UserSettings.ShowObjectAppear = showObjectAppear;
                    DataModel.UserSettings.ShowObjectDisappear = showObjectDisappear;
                    DataModel.UserSettings.ShowObjectStopped = showObjectStopped;
                    DataModel.UserSettings.ShowDwell = showDwell;
                    DataModel.UserSettings.ShowDirectionViolation = showDirectionViolation;
                    DataModel.UserSettings.ShowSpeedViolation = showSpeedViolation;
                    DataModel.UserSettings.ShowTailgating = showTailgating;
                    DataModel.UserSettings.ShowCameraTamper = showCameraTamper;
                    DataModel.UserSettings.ShowSmoke = showSmoke;
                    DataModel.UserSettings.ShowFire = showFire;
                    DataModel.UserSettings.ShowLineCounterA = showLineCounterA;
                    DataModel.UserSettings.ShowLineCounterB = showLineCounterB;
                    DataModel.UserSettings.ShowFalling = showFalling;
                    DataModel.UserSettings.ShowCrashing = showCrashing;
                    DataModel.UserSettings.ShowRemoved = showRemoved;
                    DataModel.UserSettings.ShowSensorAck = showSensorAck;
                    DataModel.UserSettings.PropertyChanged += UserSettings_PropertyChanged;

                }
                else if (CurrentPage == TabType.User)
                {
                    // Replaces the working copy with a new clone of the stored user, found by ID
                    // through the IDataStore cast of the connection's data. This discards unsaved
                    // edits, including a password already hashed by IsUserSaveOk.
                    selectedUser = ((IDataStore) branelorConnection.Data).FindEntityByID<User>(SelectedUser.ID).Clone();
                    // enable event if cancel
                    selectedUser.PropertyChanged += new PropertyChangedEventHandler(selectedUser_PropertyChanged);
                }
                else if (CurrentPage == TabType.Display)
                {
                    // The Display restore writes local viewer options into ClientConfig and OSD
                    // options into UserSettings, using the snapshot and clones from the last
                    // InitializeData.
                    DataModel.UserSettings.UserFontOption = userFontOption;
                    ClientConfig.UseGDIMode = gdiModeOptionClone;
                    ClientConfig.UseDisplayToolbar = displayToolbarClone;

                    ClientConfig.StartingViewer = startingViewerClone;
                    ClientConfig.StartingViewerFullScreen = startingViewerFullScreenClone;
                    ClientConfig.StartingViewerID = startingViewerIDClone;
                    ClientConfig.StartingSecondLiveViewerID = startingSecondLiveViewerIDClone;
                    ClientConfig.StartingSecondLiveViewer = startingSecondLiveViewerClone;
                    ClientConfig.SecondViewerMoudle = secondViewerModuleClone;
                    ClientConfig.SecondViewerMoudleType = secondViewerModuleTypeClone;
                    ClientConfig.UseRecognitionInLiveViewer = useRecognitionInLiveViewerClone;

                    DataModel.UserSettings.OSDFontNameOption = osdFontNameOption;
                    DataModel.UserSettings.OSDFontSizeOption = osdFontSizeOption;
                    DataModel.UserSettings.OSDFontColorOption = osdColor;
                    DataModel.UserSettings.OSDFontStyleOption = osdFontStyle;

                    DataModel.UserSettings.ShowOSDOption = showOSD;
                    DataModel.UserSettings.ShowCameraNameOption = showCameraName;
                    DataModel.UserSettings.ShowFPSOption = showFPS;
                    DataModel.UserSettings.ShowBPSOption = showBPS;
                    DataModel.UserSettings.ShowDateOption = showDate;
                    DataModel.UserSettings.ShowTimeOption = showTime;
                    DataModel.UserSettings.ShowResolutionOption = showResolution;
                    DataModel.UserSettings.ShowRecordingModeOption = showRecordingMode;
                    DataModel.UserSettings.ShowDeviceCodeOption = showDeviceCode;
                    DataModel.UserSettings.DeviceCodeType = deviceCodeType;

                    DataModel.UserSettings.ShowSearchOSDOption = showSearchOSD;
                    DataModel.UserSettings.ShowSearchCameraNameOption = showSearchCameraName;
                    DataModel.UserSettings.ShowSearchFPSOption = showSearchFPS;
                    DataModel.UserSettings.ShowSearchBPSOption = showSearchBPS;
                    DataModel.UserSettings.ShowSearchDateOption = showSearchDate;
                    DataModel.UserSettings.ShowSearchTimeOption = showSearchTime;
                    DataModel.UserSettings.ShowSearchResolutionOption = showSearchResolution;
                    DataModel.UserSettings.ShowSearchRecordingModeOption = showSearchRecordingMode;
                    DataModel.UserSettings.ShowSearchDeviceCodeOption = showSearchDeviceCode;
                    DataModel.UserSettings.SearchDeviceCodeType = searchDeviceCodeType;

                    DataModel.UserSettings.ShowMetaUse = showMetaUse;
                    DataModel.UserSettings.ShowMetaNonAlarmed = showMetaNonAlarmed;
                    DataModel.UserSettings.ShowMetaHeights = showMetaHeights;
                    DataModel.UserSettings.ShowMetaSpeed = showMetaSpeed;
                    DataModel.UserSettings.ShowMetaZones = showMetaZones;
                    DataModel.UserSettings.ShowMetaMasking = showMetaMasking;
                    DataModel.UserSettings.ShowMetaArea = showMetaArea;
                    DataModel.UserSettings.ShowMetaClassification = showMetaClassification;
                    DataModel.UserSettings.ShowMetaCounters = showMetaCounters;
                    DataModel.UserSettings.ShowMetaColSig = showMetaColSig;
                    DataModel.UserSettings.ShowMetaMultipleColors = showMetaMultipleColors;

                    // Restores the use-camera-name-colour switch. Per-device colours handed in
                    // through DeviceOSDColorSettingDatas are not undone here; while the dirty flag
                    // stays set, they remain pending for the next Display save.
                    DataModel.UserSettings.UseCameraNameOSDColor = useCameraNameOSDColorClone;
                }
                else if (CurrentPage == TabType.Joystic)
                {
                    // Protocol and serial port settings go back to the values read at the last
                    // InitializeData.
                    ClientConfig.Protocol = joystickProtocolClone;
                    ClientConfig.Comport = comPortClone;
                    ClientConfig.DataBits = dataBitClone;
                    ClientConfig.Parity = parityClone;
                    ClientConfig.StopBits = stopBitClone;
                    ClientConfig.BaudRate = baudRateClone;
                    ClientConfig.UseJoystick = useJoystickClone;
                }
                else if (CurrentPage == TabType.Streaming)
                {
                    ClientConfig.AutoSelectHighResolution = autoSelectHighResolutionClone;
                }
                else if (CurrentPage == TabType.Recognition)
                {
                    // Copies the current field values, which include any assignments made through
                    // LPRAddress and the related properties since the last InitializeData.
                    ClientConfig.LPRAddress = lprAddress;
                    ClientConfig.LPRPort = lprPort;
                    ClientConfig.FaceRecognitionAddress = faceRecognitionAddress;
                    ClientConfig.FaceRecognitionPort = faceRecognitionPort;
                }

                OnCancelChangesFinished();
            }

            public void Dispose()
            {
                // Only the settings handler is detached; the handler on the edited user stays
                // attached to that object.
                if (branelorConnection != null)
                    DataModel.UserSettings.PropertyChanged -= UserSettings_PropertyChanged;

            }
        #endregion

        #region Event};
            /// <summary>
            /// Any property change on the edited user is reported as a list change, with this
            /// manager as sender.
            /// </summary>
            private void selectedUser_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                OnListChanged(this);
            }

            /// <summary>
            /// Because ClientConfig is the same settings object, changes made through either
            /// reference reach ListChanged here whenever the settings raise PropertyChanged.
            /// </summary>
            private void UserSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                OnListChanged(this);
            }

            /// <summary>
            /// Assigned only by SetDefaultSetting.
            /// </summary>
            private OSDSetting DefaultOSDSetting;
        #endregion
    }
}
