/*
 * Edits how the selected camera is linked to an outside server: the type combo chooses None, IVCP
 * or ParkingViolationViewer, and five shared editors are rebound to the matching setting object of
 * PmodInterlockingDevice. LoadData creates the model on first use and has it load the device.
 * InitDataBindingSource then binds the editors and, while a list is empty, fills the IVCP and
 * parking server lists from stored DeviceSetting records grouped by DeviceID and deduplicated by
 * "ip:port". Checking a row makes it the only checked one and copies its connection values into
 * the edited settings. Apply and Cancel go to the model, whose events enable, disable and refresh
 * the page, and an IVCP lookup window can fill the unique code. Dispose releases the model and its
 * event subscriptions before the designer components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.EventHandlers;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.PresentationModel.ConfigManager;
using Teldalia.Client.PresentationModel.CommandModel;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using static Teldalia.Common.VideoSystem.Events.EventOfDevice;

namespace Teldalia.Client.ConfigManager.Pages.ComponentPages
{
    /// <summary>
    /// Settings page that links the selected camera to an outside system. The type combo box picks
    /// None, IVCP or Parking, and the shared connection fields are rebound to whichever setting
    /// object matches that type.
    /// </summary>
    public class PageInterlockingDevice : ConfigPageBase, IConfigPage
    {
        #region InterLockingServerRecord

        /// <summary>
        /// Gathers the four connection values for one DeviceID while device settings are scanned.
        /// It is reused for parking-violation settings, so the IVCP field names hold parking values
        /// there too.
        /// </summary>
        private class InterLockingServerRecord
        {
            /// <summary>
            /// Stays null until an address setting is read for the device. An empty string is not
            /// null, so an empty stored address still counts toward a complete record.
            /// </summary>
            public string IVCPIP;
            /// <summary>
            /// Null means no usable port has been read yet. A stored port of 0 is also turned back
            /// into null, so such a record never counts as complete.
            /// </summary>
            public int? IVCPPort = null;

            /// <summary>
            /// Filled from the "IVCPID" or "ParkingViolationID" attribute suffix.
            /// </summary>
            public string IVCPUserID;
            /// <summary>
            /// Filled from the "IVCPPassword" or "ParkingViolationPassword" attribute suffix. Like
            /// the other fields, only null means missing.
            /// </summary>
            public string IVCPPassword;
        }

        #endregion

        #region private memeber variables

        /// <summary>
        /// Null before the first LoadData and again after Uninitialize. UnloadData, Uninitialize
        /// and the Validating handler test for that null.
        /// </summary>
        PmodInterlockingDevice pmodInterlockingDevice;
        /// <summary>
        /// Keyed by a connected IVCP id. It is handed to the open-device form, which may fill it,
        /// and it is read back here to spot a camera already linked to the selected device.
        /// </summary>
        Dictionary<int, IVCPSourceConnected> ivcpCamList = new Dictionary<int, IVCPSourceConnected>();
           
        /// <summary>
        /// The single lookup window, or null when none is open. It is set in btnDeviceOpen_Click
        /// and cleared by formIVCPOpenDevice_Disposed or Uninitialize, which is how a second click
        /// tells whether a window already exists.
        /// </summary>
        Teldalia.Client.ConfigManager.Forms.FormIVCPOpenDevice formIVCPOpenDevice;    
    
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Only the controls are built here. The model, the combo items and the binding-source
        /// registration wait for the first LoadData, because they need a PmodConfigManager.
        /// </summary>
        public PageInterlockingDevice()
        {
            // Required for Windows Form Designer support
            InitializeComponent( );

            // The tabs are switched by code through PageVisible, so their headers are hidden from
            // the operator.
            xtraTabControlInterLocking.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            // Add any constructor code after InitializeComponent call
        }

        #endregion

        #region Property Models
        /// <summary>
        /// A plain wrapper over pmodInterlockingDevice with no checks. Uninitialize assigns null
        /// through it to mark the page as released.
        /// </summary>
        protected PmodInterlockingDevice PresentationModel
        {
            get
            {
                return pmodInterlockingDevice;
            }

            set
            {
                pmodInterlockingDevice = value;
            } 
        }

        #endregion
        #region Datasource and DataBinding
        /// <summary>
        /// Handlers are detached first so that rebinding and reloading do not look like user edits
        /// and enable Apply and Cancel. They are attached again at the end.
        /// </summary>
        void InitDataBindingSource()
        {
            RemoveEventHandler();

            // For None neither source is refreshed here. SetBindingSource also binds nothing for
            // None, so the editors are left without bindings in that case.
            if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.IVCP)
            {
                // A new one-item list wraps the object the model loaded for this device, so the
                // bound editors show that device's values and not the previous device's.
                SafeSetBindingListToBindingSource(ivcpBindingSource, new BindingList<IVCPSettingData> { PresentationModel.IVCPSettingData });
            }
            else if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
            {
                SafeSetBindingListToBindingSource(parkingViolationBindingSource, new BindingList<ParkingViolationSettingData> { PresentationModel.ParkingViolationSettingData });
            }
            // Run after the source refresh. It moves the combo to the model's type, which can
            // re-run SetBindingSource through SelectedIndexChanged, and it then looks for a known
            // camera among the IVCP rows already listed.
            UpdateControl();
            // The server lists are built only while empty, so loading another device keeps the
            // lists already shown. Parking is loaded after IVCP, so if both kinds have complete
            // records, Parking ends up as the selected type.
            if (lstIVCPDatas.Nodes.Count == 0)
                LoadIVCPDatas();
            if (lstParkingViolation.Nodes.Count == 0)
                LoadParkingViolationDatas();
            // Attached last, so none of the rebinding or list loading above raises
            // EditValueChanged, and the Apply and Cancel buttons keep their state.
            AddEventHandler();
        }

        #endregion

        #region Initialize, Uninitialize

        /// <summary>
        /// Runs once per page instance, from the first LoadData. Every event subscribed here is
        /// removed again in Uninitialize.
        /// </summary>
        void Initialize(PmodConfigManager model)
        {
            // Created once and kept for later device loads. It wraps the shared config model,
            // whose CommandModel and DataModel the page uses.
            PresentationModel= new PmodInterlockingDevice(model);

            // Each subscription here has a matching removal in Uninitialize. An event added here
            // needs the same removal there, or the disposed page stays reachable from the model.
            PresentationModel.SelectedObjectChanged += PresentationModel_SelectedObjectChanged;
            PresentationModel.EditableDataChanged += PresentationModel_EditableDataChanged;
            PresentationModel.ValidationError += PresentationModel_ValidationError;
            PresentationModel.SaveChangesFinished += PresentationModel_SaveChangesFinished;
            PresentationModel.CancelChangesFinished += PresentationModel_CancelChangesFinished;
            PresentationModel.MessageRaised += PresentationModel_MessageRaised;
            PresentationModel.PropertyChanged += PresentationModel_PropertyChanged;

            // Registers both binding sources with the base page by their item types, before any
            // device data is set on them.
            AddBindingSourceInstance<IVCPSettingData>(ivcpBindingSource);
            AddBindingSourceInstance<ParkingViolationSettingData>(parkingViolationBindingSource);

            // Items must be added in enum order, because the selected index is cast straight to
            // InterLockingDeviceType (0 None, 1 IVCP, 2 Parking).
            comboBoxEditType.Properties.Items.Add(PmodInterlockingDevice.InterLockingDeviceType.None.ToString());
            comboBoxEditType.Properties.Items.Add(PmodInterlockingDevice.InterLockingDeviceType.IVCP.ToString());
            comboBoxEditType.Properties.Items.Add(PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer.ToString());
            // Setting the index raises SelectedIndexChanged, which sets the type to IVCP and binds
            // the fields before any device is loaded.
            comboBoxEditType.SelectedIndex = 1;
        }

        void LoadIVCPDatas()
        {
            DeviceSettingsManager deviceSettingsManager = new DeviceSettingsManager(PresentationModel.DataModel);
            SortedBindingList<IVCPSettingData> ivcpServerList = new SortedBindingList<IVCPSettingData>();

            // Partial records keyed by DeviceID, because each device stores its four values as
            // four separate settings that may arrive in any order.
            Dictionary<int, InterLockingServerRecord> idServerList = new Dictionary<int, InterLockingServerRecord>();
            // Completed servers keyed by "ip:port". Only this key decides duplicates, so two
            // devices with the same address and port but different credentials give one row,
            // holding the credentials of the record that completed first.
            Dictionary<string, IVCPSettingData> addr2ServerList = new Dictionary<string, IVCPSettingData>();
            // The attribute prefix to match, the class name "IVCPSettingData".
            string entityTypeName = typeof(IVCPSettingData).Name;
            // Settings are read in the order the data model returns them. That order decides which
            // record completes first for a shared "ip:port".
            foreach (DeviceSetting deviceSetting in this.PresentationModel.DataModel.GetEntityList<DeviceSetting>())
            {
                // Only attributes of exactly two dot-separated words are taken.
                // "IVCPSettingData.IVCPIP" qualifies, while a name with a further dot is skipped.
                string[] reqWords = deviceSetting.Attribute.Split(new char[] { '.' });
                if (reqWords.Length == 2 && reqWords[0] == entityTypeName)
                {
                    InterLockingServerRecord serverRecord;
                    if (idServerList.ContainsKey(deviceSetting.DeviceID))
                    {
                        serverRecord = idServerList[deviceSetting.DeviceID];
                    }
                    else
                    {
                        serverRecord = new InterLockingServerRecord();
                        idServerList.Add(deviceSetting.DeviceID, serverRecord); 
                    }
                    // Unknown suffixes under the same prefix still create an empty record for the
                    // device but set no field.
                    if (reqWords[1] == "IVCPIP")
                    {
                        serverRecord.IVCPIP = deviceSetting.Value;
                    }
                    else if (reqWords[1] == "IVCPPort")
                    {
                        // If the value does not parse, the exception is swallowed and the port
                        // keeps its earlier value, which is null unless a port was already read
                        // for this device.
                        try
                        {
                            serverRecord.IVCPPort = Convert.ToInt32(deviceSetting.Value);
                        }
                        catch { }
                        if (serverRecord.IVCPPort == 0 && serverRecord.IVCPPort != null)
                        {
                            serverRecord.IVCPPort = null;
                        }
                    }
                    else if (reqWords[1] == "IVCPID")
                    {
                        serverRecord.IVCPUserID = deviceSetting.Value;                        
                    }
                    else if (reqWords[1] == "IVCPPassword")
                    {
                        serverRecord.IVCPPassword = deviceSetting.Value;                        
                    }
                     
                    // A server is added only after all four values for the device have been seen,
                    // in whatever order the settings arrive. Later settings for the same device
                    // re-test the same record, and the address check stops it being added twice.
                    if (serverRecord.IVCPIP != null && serverRecord.IVCPPort != null && serverRecord.IVCPUserID != null && serverRecord.IVCPPassword != null)
                    {
                        string addrPort = serverRecord.IVCPIP + ":" + serverRecord.IVCPPort.ToString();
                        if (!addr2ServerList.ContainsKey(addrPort))
                        {
                            // Only the four connection values are copied to the list item.
                            // IVCPUniqueCode is not set here.
                            IVCPSettingData ivcpServer = new IVCPSettingData();
                            ivcpServer.IVCPIP = serverRecord.IVCPIP;
                            ivcpServer.IVCPPort = serverRecord.IVCPPort.Value;
                            ivcpServer.IVCPID = serverRecord.IVCPUserID;
                            ivcpServer.IVCPPassword = serverRecord.IVCPPassword;
                            addr2ServerList.Add(addrPort, ivcpServer);
                            ivcpServerList.Add(ivcpServer);
                        }
                    }
                }
            }

            // Assigning a new list replaces every row. Any Flag set on the earlier items does not
            // carry over, because the items are new objects.
            lstIVCPDatas.DataSource = ivcpServerList;
            // Any stored server switches the page to IVCP, which decides the bindings chosen later
            // in SetBindingSource.
            if (ivcpServerList.Count > 0)
                this.PresentationModel.SelectedDeviceType = PmodInterlockingDevice.InterLockingDeviceType.IVCP;
        }

        /// <summary>
        /// The same grouping and "ip:port" deduplication as LoadIVCPDatas, but for
        /// "ParkingViolationSettingData.&lt;field&gt;" attributes.
        /// </summary>
        void LoadParkingViolationDatas()
        {
            // Reached from InitDataBindingSource only after LoadIVCPDatas, and from the save and
            // cancel handlers only when Parking is the current type.
            DeviceSettingsManager deviceSettingsManager = new DeviceSettingsManager(PresentationModel.DataModel);
            SortedBindingList<ParkingViolationSettingData> ivcpServerList = new SortedBindingList<ParkingViolationSettingData>();

            Dictionary<int, InterLockingServerRecord> idServerList = new Dictionary<int, InterLockingServerRecord>();
            Dictionary<string, ParkingViolationSettingData> addr2ServerList = new Dictionary<string, ParkingViolationSettingData>();
            // The prefix is "ParkingViolationSettingData". The recognised suffixes are
            // ParkingViolationIP, ParkingViolationPort, ParkingViolationID and
            // ParkingViolationPassword.
            string entityTypeName = typeof(ParkingViolationSettingData).Name;
            foreach (DeviceSetting deviceSetting in this.PresentationModel.DataModel.GetEntityList<DeviceSetting>())
            {
                string[] reqWords = deviceSetting.Attribute.Split(new char[] { '.' });
                if (reqWords.Length == 2 && reqWords[0] == entityTypeName)
                {
                    InterLockingServerRecord serverRecord;
                    if (idServerList.ContainsKey(deviceSetting.DeviceID))
                    {
                        serverRecord = idServerList[deviceSetting.DeviceID];
                    }
                    else
                    {
                        serverRecord = new InterLockingServerRecord();
                        idServerList.Add(deviceSetting.DeviceID, serverRecord);
                    }
                    // The parking values go into the IVCP-named record fields, which the record
                    // type shares between both loaders.
                    if (reqWords[1] == "ParkingViolationIP")
                    {
                        serverRecord.IVCPIP = deviceSetting.Value;
                    }
                    else if (reqWords[1] == "ParkingViolationPort")
                    {
                        // As in the IVCP loader, a value that does not parse keeps the earlier
                        // port, and a port of 0 is reset to null below, so that device is never
                        // listed.
                        try
                        {
                            serverRecord.IVCPPort = Convert.ToInt32(deviceSetting.Value);
                        }
                        catch { }
                        if (serverRecord.IVCPPort == 0 && serverRecord.IVCPPort != null)
                        {
                            serverRecord.IVCPPort = null;
                        }
                    }
                    else if (reqWords[1] == "ParkingViolationID")
                    {
                        serverRecord.IVCPUserID = deviceSetting.Value;
                    }
                    else if (reqWords[1] == "ParkingViolationPassword")
                    {
                        serverRecord.IVCPPassword = deviceSetting.Value;
                    }

                    // As in the IVCP loader, a row is added only once all four values are present,
                    // and the "ip:port" key stops a second device with the same server from adding
                    // a duplicate.
                    if (serverRecord.IVCPIP != null && serverRecord.IVCPPort != null && serverRecord.IVCPUserID != null && serverRecord.IVCPPassword != null)
                    {
                        string addrPort = serverRecord.IVCPIP + ":" + serverRecord.IVCPPort.ToString();
                        if (!addr2ServerList.ContainsKey(addrPort))
                        {
                            // The record's IVCP-named fields are copied into the parking property
                            // names. The unique code is not set here.
                            ParkingViolationSettingData ivcpServer = new ParkingViolationSettingData();
                            ivcpServer.ParkingViolationIP = serverRecord.IVCPIP;
                            ivcpServer.ParkingViolationPort = serverRecord.IVCPPort.Value;
                            ivcpServer.ParkingViolationID = serverRecord.IVCPUserID;
                            ivcpServer.ParkingViolationPassword = serverRecord.IVCPPassword;
                            addr2ServerList.Add(addrPort, ivcpServer);
                            ivcpServerList.Add(ivcpServer);
                        }
                    }
                }
            }

            // Replaces all rows of the parking list, as LoadIVCPDatas does for its list.
            lstParkingViolation.DataSource = ivcpServerList;
            if (ivcpServerList.Count > 0)
                this.PresentationModel.SelectedDeviceType = PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer;
        }

        /// <summary>
        /// Presentation-model events may arrive off the UI thread, so the call is marshalled before
        /// the buttons are touched.
        /// </summary>
        void ChangeButtonStatus(bool enableApply, bool enableCancel)
        {
            // Call this method through the Control.Invoke if the thread is different UI thread
            if (InvokeRequired)
            {
                // Re-enters this same method on the UI thread with the same two flags. Invoke
                // waits until it has run, and the return stops the buttons being set a second time
                // from the wrong thread.
                ChangeButtonCallback callback = new ChangeButtonCallback(ChangeButtonStatus);
                Invoke(callback, new object[] {
                    enableApply,
                    enableCancel
                });
                return;
            }

            // Apply and Cancel are always set together by the callers in this page, either both on
            // or both off.
            this.pageButtons1.EnableButton(PageButton.Apply, enableApply);
            this.pageButtons1.EnableButton(PageButton.Cancel, enableCancel);
        }
        
        /// <summary>
        /// Pending edits are dropped before the bindings are replaced, so a half-typed value is not
        /// pushed into the newly bound object. The five shared editors are cleared and rebound to
        /// one type only, which keeps them from writing into both setting objects.
        /// </summary>
        void SetBindingSource()
        {
            CancelEditBindingSources();

            ResetEditBindingSources();

            // All five are cleared before any binding is added. The designer has already bound
            // them to ivcpBindingSource, and Windows Forms throws if a second binding targets the
            // same EditValue property.
            txtInterlockingIP.DataBindings.Clear();
            txtInterlockingPort.DataBindings.Clear();
            txtInterlockingID.DataBindings.Clear();
            txtInterlockingPassword.DataBindings.Clear();
            txtInterlockingUniqueCode.DataBindings.Clear();
            
            // For None neither branch runs. The editors stay unbound, and the tab pages and lookup
            // button keep their last visibility.
            if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.IVCP)
            {
                // The IP is written back on every change rather than on validation, so a check of
                // IVCPIP, such as the one in btnDeviceOpen_Click, sees the current text.
                txtInterlockingIP.DataBindings.Add(new Binding("EditValue", ivcpBindingSource, "IVCPIP", true, DataSourceUpdateMode.OnPropertyChanged));
                // Port, ID, password and code use the default update mode, so their values reach
                // the bound object when the editor validates, not on each keystroke.
                txtInterlockingPort.DataBindings.Add(new Binding("EditValue", ivcpBindingSource, "IVCPPort", true));
                txtInterlockingID.DataBindings.Add(new Binding("EditValue", ivcpBindingSource, "IVCPID", true));
                txtInterlockingPassword.DataBindings.Add(new Binding("EditValue", ivcpBindingSource, "IVCPPassword", true));
                txtInterlockingUniqueCode.DataBindings.Add(new Binding("EditValue", ivcpBindingSource, "IVCPUniqueCode", true));
                // The source is refilled after the bindings are added, so the editors read the
                // model's current IVCPSettingData at once.
                SafeSetBindingListToBindingSource(ivcpBindingSource, new BindingList<IVCPSettingData> { PresentationModel.IVCPSettingData });
                // The lookup button is shown only on this branch.
                btnDeviceOpen.Visible = true;
                xtraTabPageIVCP.PageVisible = true;
                xtraTabPageParking.PageVisible = false;
                
            }
            else if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
            {
                // Same layout as the IVCP branch, using the parking property names. The IP is
                // again written back on every change.
                txtInterlockingIP.DataBindings.Add(new Binding("EditValue", parkingViolationBindingSource, "ParkingViolationIP", true, DataSourceUpdateMode.OnPropertyChanged));
                txtInterlockingPort.DataBindings.Add(new Binding("EditValue", parkingViolationBindingSource, "ParkingViolationPort", true));
                txtInterlockingID.DataBindings.Add(new Binding("EditValue", parkingViolationBindingSource, "ParkingViolationID", true));
                txtInterlockingPassword.DataBindings.Add(new Binding("EditValue", parkingViolationBindingSource, "ParkingViolationPassword", true));
                txtInterlockingUniqueCode.DataBindings.Add(new Binding("EditValue", parkingViolationBindingSource, "ParkingViolationUniqueCode", true));
                // Refilled after the bindings, as in the IVCP branch, so the editors show the
                // model's current ParkingViolationSettingData.
                SafeSetBindingListToBindingSource(parkingViolationBindingSource, new BindingList<ParkingViolationSettingData> { PresentationModel.ParkingViolationSettingData });
                // Camera lookup exists only for IVCP.
                btnDeviceOpen.Visible = false;
                xtraTabPageIVCP.PageVisible = false;
                xtraTabPageParking.PageVisible = true;
            }
        }


        /// <summary>
        /// The combo index follows the model type. Changing it can raise SelectedIndexChanged,
        /// which rebinds the editors.
        /// </summary>
        void UpdateControl()
        {
            // The cast relies on the combo holding the three enum items in enum order, as added in
            // Initialize.
            comboBoxEditType.SelectedIndex = (int)PresentationModel.SelectedDeviceType;
            // The connection group is disabled only for index 0, None.
            groupControlConnectionInfo.Enabled = comboBoxEditType.SelectedIndex == 0 ? false : true;
            // Runs after the type is settled, because it acts only when the type is IVCP.
            CheckedExistIVCPData();
        }

        /// <summary>
        /// Makes the list behave as a single choice. When the focused node is checked, it becomes
        /// the only checked item and its connection values are copied into the edited settings.
        /// </summary>
        void CheckedItemNode()
        {
            // None has no list to act on, so checks and focus moves change nothing.
            if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.None)
            {

                return;
            }

            // An empty checked list means the last mark was just removed. The edited values are
            // then left as they are.
            if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.IVCP)
            {
                if (lstIVCPDatas.CheckedItems.Count == 0)
                    return;
            }
            else if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
            {
                if (lstParkingViolation.CheckedItems.Count == 0)
                    return;
            }
            
            // The IVCP list is the default, and Parking replaces it. For None the method has
            // already returned.
            var focusedNode = lstIVCPDatas.FocusedNode;
            if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
            {
                focusedNode = lstParkingViolation.FocusedNode;
            }

            // Only a focused node that is checked starts the copy. Unchecking the focused row, or
            // focusing an unchecked row, leaves the settings alone.
            if (GetCheckedNodeValue(focusedNode))
            {
                // Replacing CheckedItems with a one-item list unchecks every other row, which is
                // what makes each list single-choice.
                var checkedItems = new List<ITeldaliaTreeNode>();
                if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.IVCP)
                {
                    // The focused row's data record becomes the checked item, so the row that is
                    // both focused and checked wins.
                    checkedItems.Add(lstIVCPDatas.FocusedDataRecord as IVCPSettingData);
                }
                else if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
                {
                    checkedItems.Add(lstParkingViolation.FocusedDataRecord as ParkingViolationSettingData);
                }

                if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.IVCP)
                {
                    lstIVCPDatas.CheckedItems = checkedItems;
                }
                else if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
                {
                    lstParkingViolation.CheckedItems = checkedItems;
                }

                if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.IVCP)
                {
                    // Values are copied only when something differs, so refocusing the server that
                    // is already chosen does not mark the page as changed.
                    if (this.PresentationModel.IVCPSettingData.IVCPIP != ((IVCPSettingData)lstIVCPDatas.CheckedItems[0]).IVCPIP ||
                    this.PresentationModel.IVCPSettingData.IVCPPort != ((IVCPSettingData)lstIVCPDatas.CheckedItems[0]).IVCPPort ||
                    this.PresentationModel.IVCPSettingData.IVCPID != ((IVCPSettingData)lstIVCPDatas.CheckedItems[0]).IVCPID ||
                    this.PresentationModel.IVCPSettingData.IVCPPassword != ((IVCPSettingData)lstIVCPDatas.CheckedItems[0]).IVCPPassword)
                    {
                        this.PresentationModel.IVCPSettingData.IVCPIP = ((IVCPSettingData)lstIVCPDatas.CheckedItems[0]).IVCPIP;
                        this.PresentationModel.IVCPSettingData.IVCPPort = ((IVCPSettingData)lstIVCPDatas.CheckedItems[0]).IVCPPort;
                        this.PresentationModel.IVCPSettingData.IVCPID = ((IVCPSettingData)lstIVCPDatas.CheckedItems[0]).IVCPID;
                        this.PresentationModel.IVCPSettingData.IVCPPassword = ((IVCPSettingData)lstIVCPDatas.CheckedItems[0]).IVCPPassword;
                    }
                }
                else if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
                {
                    if (this.PresentationModel.ParkingViolationSettingData.ParkingViolationIP != ((ParkingViolationSettingData)lstParkingViolation.CheckedItems[0]).ParkingViolationIP ||
                    this.PresentationModel.ParkingViolationSettingData.ParkingViolationPort != ((ParkingViolationSettingData)lstParkingViolation.CheckedItems[0]).ParkingViolationPort ||
                    this.PresentationModel.ParkingViolationSettingData.ParkingViolationID != ((ParkingViolationSettingData)lstParkingViolation.CheckedItems[0]).ParkingViolationID ||
                    this.PresentationModel.ParkingViolationSettingData.ParkingViolationPassword != ((ParkingViolationSettingData)lstParkingViolation.CheckedItems[0]).ParkingViolationPassword)
                    {
                        // Same copy as the IVCP branch. All four values are assigned together once
                        // any one of them differs.
                        this.PresentationModel.ParkingViolationSettingData.ParkingViolationIP = ((ParkingViolationSettingData)lstParkingViolation.CheckedItems[0]).ParkingViolationIP;
                        this.PresentationModel.ParkingViolationSettingData.ParkingViolationPort = ((ParkingViolationSettingData)lstParkingViolation.CheckedItems[0]).ParkingViolationPort;
                        this.PresentationModel.ParkingViolationSettingData.ParkingViolationID = ((ParkingViolationSettingData)lstParkingViolation.CheckedItems[0]).ParkingViolationID;
                        this.PresentationModel.ParkingViolationSettingData.ParkingViolationPassword = ((ParkingViolationSettingData)lstParkingViolation.CheckedItems[0]).ParkingViolationPassword;
                    }
                }
            }
        }

        /// <summary>
        /// True only for Checked. An indeterminate state, or a node without extended data, counts
        /// as not checked.
        /// </summary>
        bool GetCheckedNodeValue(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // A null node means nothing is focused. A node without a Tag has no check state to
            // read.
            if (node == null || node.Tag == null)
                return false;
            var extendedNode = node.Tag as Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeExtendedData;
            if (extendedNode != null)
            {
                // Only the extended data's CheckState is read. The TreeListNode's own check state
                // is not consulted.
                if (extendedNode.CheckState == CheckState.Checked)
                    return true;
                if (extendedNode.CheckState == CheckState.Unchecked)
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Each call must follow a RemoveEventHandler. Adding the same handler twice would make
        /// EditValueChanged run twice per edit, and InitDataBindingSource keeps that pairing.
        /// </summary>
        void AddEventHandler()
        {
            txtInterlockingIP.EditValueChanged += EditValueChanged;
            txtInterlockingPort.EditValueChanged += EditValueChanged;
            txtInterlockingID.EditValueChanged += EditValueChanged;
            txtInterlockingPassword.EditValueChanged += EditValueChanged;
            txtInterlockingUniqueCode.EditValueChanged += EditValueChanged;
        }

        /// <summary>
        /// Removing a handler that is not attached has no effect, so the first call, which takes
        /// off the designer's subscriptions, is harmless.
        /// </summary>
        void RemoveEventHandler()
        {
            txtInterlockingIP.EditValueChanged -= EditValueChanged;
            txtInterlockingPort.EditValueChanged -= EditValueChanged;
            txtInterlockingID.EditValueChanged -= EditValueChanged;
            txtInterlockingPassword.EditValueChanged -= EditValueChanged;
            txtInterlockingUniqueCode.EditValueChanged -= EditValueChanged;
        }
        /// <summary>
        /// 기존 IVCP서버 찾기 
        /// </summary>
        void CheckedExistIVCPData()
        {
            // Only IVCP rows are matched against connected cameras. The parking list is never
            // flagged here.
            if (PresentationModel.SelectedDeviceType != PmodInterlockingDevice.InterLockingDeviceType.IVCP)
                return;
            // The loops stop at the first camera whose IPAddress equals the selected device's
            // Address. The current node's server is then flagged and the method returns.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode treeNode in lstIVCPDatas.Nodes)
            {
                // With an empty ivcpCamList nothing can match, so no row is flagged until the
                // lookup window has filled it.
                if (treeNode != null && treeNode.Tag != null && ivcpCamList.Count != 0)
                {
                    var extendedNode = treeNode.Tag as Teldalia.Client.Shared.Controls.TeldaliaTreeList.TreeNodeExtendedData;
                    var ivcpServerData = extendedNode.CustomData as IVCPSettingData;
                    foreach (var connectedIVCPID in ivcpCamList.Keys)
                    {
                        foreach (var ivcpCamera in ivcpCamList[connectedIVCPID].Cameras)
                        {
                            if (ivcpCamera.IPAddress == this.PresentationModel.SelectedDevice.Address)
                            {
                                // Flag is the field of the colCheckFlag column, whose format
                                // condition colors the whole row when it is true.
                                ivcpServerData.Flag = true;
                                // An existing unique code is kept. Only an empty or null one is
                                // filled with the camera's id.
                                if (string.IsNullOrEmpty(this.PresentationModel.IVCPSettingData.IVCPUniqueCode))
                                    this.PresentationModel.IVCPSettingData.IVCPUniqueCode = ivcpCamera.CameraID.ToString();

                                // Repaints the list so the new Flag value shows in the row color.
                                lstIVCPDatas.Refresh();
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Hides the properties dock panel and releases the model. Dispose can run more than once,
        /// so the null check makes later calls skip this.
        /// </summary>
        void Uninitialize()
        {
            if (PresentationModel != null)
            {
                // Hides the detail dock panel that LoadData showed.
                PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel,
                    new ShowDockPanelEventArgs(ClientDockPanelType.DetailInfo, false));

                PresentationModel.SelectedObjectChanged -= PresentationModel_SelectedObjectChanged;
                PresentationModel.EditableDataChanged -= PresentationModel_EditableDataChanged;
                PresentationModel.ValidationError -= PresentationModel_ValidationError;
                PresentationModel.SaveChangesFinished -= PresentationModel_SaveChangesFinished;
                PresentationModel.CancelChangesFinished -= PresentationModel_CancelChangesFinished;
                PresentationModel.MessageRaised -= PresentationModel_MessageRaised;
                PresentationModel.PropertyChanged -= PresentationModel_PropertyChanged;

                // The model is disposed only after every handler is removed, so events raised
                // during its disposal do not reach this page.
                PresentationModel.Dispose();
                PresentationModel = null;
            }

            // Detaching first means a later close of the window cannot run
            // formIVCPOpenDevice_Disposed, which reads the model this method has just released.
            if (formIVCPOpenDevice != null)
            {
                formIVCPOpenDevice.Disposed -= formIVCPOpenDevice_Disposed;
                formIVCPOpenDevice = null;
            }

            RemoveBindingSourceInstance<IVCPSettingData>();
        }

        /// <summary>
        /// Called from Dispose before the components are released, so the model is let go while the
        /// controls still exist.
        /// </summary>
        void BeforeDisposeComponents(bool disposing)
        {
            // Stores the disposing flag on the base page before the model is released.
            ControlDisposing = disposing;
            Uninitialize();
        }

        #endregion

        #region Public Method

        /// <summary>
        /// The model is created on first use and reused for later devices. The binding setup must
        /// follow PresentationModel.LoadData, because it reads the settings that call loads.
        /// </summary>
        public void LoadData(PmodConfigManager model, Device device)
        {
            // A null model means this is the first load on this page. Initialize builds the model,
            // subscribes its events and fills the combo.
            if (PresentationModel == null)
            {
                Initialize(model);
            }

            PresentationModel.LoadData(device);
            InitDataBindingSource();
            // Add the docking panel to show the collapsed window.
            model.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel,
                    new ShowDockPanelEventArgs(ClientDockPanelType.DetailInfo, true, device));
        }

        /// <summary>
        /// Only hides the detail dock panel. The model, bindings and lists stay, so a later
        /// LoadData reuses them.
        /// </summary>
        public void UnloadData()
        {
            if (PresentationModel != null)
            {
                PresentationModel.CommandModel.ExecuteCommand(this, CommandEnum.ShowDockPanel,
                    new ShowDockPanelEventArgs(ClientDockPanelType.DetailInfo, false));
            }
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// After a save, edits are committed, the buttons are disabled and focus leaves the
        /// editors. The list for the current type is then rebuilt so it includes the newly saved
        /// server.
        /// </summary>
        void PresentationModel_SaveChangesFinished(object sender, EventArgs e)
        {
            // The save may finish off the UI thread. The re-entered call on the UI thread does the
            // work, and this call returns.
            if (InvokeRequired)
            {
                Invoke(new System.EventHandler(PresentationModel_SaveChangesFinished), new object[] { sender, e });
                return;
            }

            // Pending editor values are committed before the sources are reset.
            EndEditBindingSources();

            ResetEditBindingSources();

            ChangeButtonStatus(false, false);

            // Focus goes to the page and then to the next tab-stop control after pageButtons1,
            // which moves it out of the editors.
            Focus();

            SelectNextControl(pageButtons1, true, true, true, true);

            UpdateControl();
            // Unlike InitDataBindingSource, the list is rebuilt whatever it already holds, so a
            // newly saved server appears. For None no list is reloaded.
            if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.IVCP)
                LoadIVCPDatas();
            else if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
                LoadParkingViolationDatas();

        }

        void PresentationModel_CancelChangesFinished(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new System.EventHandler(PresentationModel_CancelChangesFinished), new object[] { sender, e });
                return;
            }

            // Pending editor values are dropped rather than committed.
            CancelEditBindingSources();

            ResetEditBindingSources();

            // Cancel can finish while the page is being disposed. Focus calls are skipped then
            // because the controls are going away.
            if (Disposing)
                return;

            Focus();
            SelectNextControl(pageButtons1, true, true, true, true);
            // The list for the current type is rebuilt, as after a save.
            if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.IVCP)
                LoadIVCPDatas();
            else if (PresentationModel.SelectedDeviceType == PmodInterlockingDevice.InterLockingDeviceType.ParkingViolationViewer)
                LoadParkingViolationDatas();
            // Runs after the reload, so a type change made by a loader is reflected in the combo
            // and the bindings.
            UpdateControl(); 
            // The buttons are disabled last, after any rebinding above may have raised change
            // events that enabled them.
            ChangeButtonStatus(false, false);
            
        }

        void PresentationModel_EditableDataChanged(object sender, EventArgs e)
        {
            // Any editable-data change from the model enables both Apply and Cancel.
            ChangeButtonStatus(true, true);
        }

        void PresentationModel_MessageRaised(object sender, MessageRaisedEventArgs e)
        {
            // Only the first message is shown.
            e.Messages[0].ShowMessageBox(this);
        }


        /// <summary>
        /// Any property change on the model enables the buttons, whether it came from typing or
        /// from code, such as copying a checked row's values.
        /// </summary>
        void PresentationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        /// <summary>
        /// Selecting another object starts with nothing to apply or cancel.
        /// </summary>
        void PresentationModel_SelectedObjectChanged(object selectedObject)
        {
            ChangeButtonStatus(false, false);
        }

        void PresentationModel_ValidationError(List<ValidationError> errorList)
        {
            // Only the first validation error is shown to the operator.
            CustomMessageBox.Show(errorList[0].ErrorMessage, Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
 

        /// <summary>
        /// Apply and Cancel only call into the model. The buttons change state when
        /// SaveChangesFinished, CancelChangesFinished or a change event comes back.
        /// </summary>
        private void pageButtons1_ButtonClick(object sender, ButtonEventArgs e)
        {
            switch (e.ClickedButtonType)
            {
                case PageButton.Apply:
                    // Nothing is saved unless IsSaveOK passes.
                    if (!PresentationModel.IsSaveOK())
                        return;

                    PresentationModel.SaveChanges();
                    break;

                case PageButton.Cancel:
                    PresentationModel.CancelChanges();
                    break;
            }
        }

        /// <summary>
        /// Runs when focus leaves the page with unsaved changes. Yes saves, or keeps focus when the
        /// data fails its check. No discards. Cancel keeps focus.
        /// </summary>
        private void PageInterlockingDevice_Validating(object sender, CancelEventArgs e)
        {
            // With no model, or no pending changes, focus leaves without a prompt.
            if(PresentationModel == null || PresentationModel.IsUnsavedChanges == false)
                return; 

            CustomDialogResult dlgRes = CustomDialogResult.No;
            // A new item gets no prompt. dlgRes stays No, so its changes are discarded.
            if (PresentationModel.IsAddingNew == false)
            {
                dlgRes = CustomMessageBox.Show(Properties.Resources.ChangedPropertySaveIt,
                   Teldalia.Client.ConfigManager.Properties.Resources.MsgTitleSave, MessageBoxButtons.YesNoCancel,
                   MessageBoxIcon.Question);
            }

            switch (dlgRes)
            {
                // want to save it
                case CustomDialogResult.Yes:
                    // Setting e.Cancel keeps focus on the page, so the operator can correct the
                    // data before leaving.
                    if (!PresentationModel.IsSaveOK())
                        e.Cancel = true;
                    else 
                        PresentationModel.SaveChanges();

                    break;

                // discard changes
                case CustomDialogResult.No:
                    PresentationModel.CancelChanges();
                    break;

                // no action on data manager
                case CustomDialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 해당 장치 및 서버 설정 변경 시 영향주기.
        /// </summary>
        private void comboBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast depends on the combo items matching the enum order set in Initialize.
            PresentationModel.SelectedDeviceType = (PmodInterlockingDevice.InterLockingDeviceType)comboBoxEditType.SelectedIndex;               
            // Disabled only for None, as in UpdateControl.
            groupControlConnectionInfo.Enabled = comboBoxEditType.SelectedIndex == 0 ? false : true;
            // Choosing None blanks both setting objects, so no stale connection stays linked to
            // the device.
            if (comboBoxEditType.SelectedIndex == 0)
            {                
                // Strings are set to empty and the port to 0. btnDeviceOpen_Click treats an empty
                // IP with port 0 as no server.
                if (this.PresentationModel.IVCPSettingData != null)
                {
                    this.PresentationModel.IVCPSettingData.IVCPIP = string.Empty;
                    this.PresentationModel.IVCPSettingData.IVCPPort = 0;
                    this.PresentationModel.IVCPSettingData.IVCPID = string.Empty;
                    this.PresentationModel.IVCPSettingData.IVCPPassword = string.Empty;
                    this.PresentationModel.IVCPSettingData.IVCPUniqueCode = string.Empty;
                }
                if (this.PresentationModel.ParkingViolationSettingData != null)
                {
                    this.PresentationModel.ParkingViolationSettingData.ParkingViolationIP = string.Empty;
                    this.PresentationModel.ParkingViolationSettingData.ParkingViolationPort = 0;
                    this.PresentationModel.ParkingViolationSettingData.ParkingViolationID = string.Empty;
                    this.PresentationModel.ParkingViolationSettingData.ParkingViolationPassword = string.Empty;
                    this.PresentationModel.ParkingViolationSettingData.ParkingViolationUniqueCode = string.Empty;
                }
            }
            // Runs for every index, including None, so the editors are always rebound to match the
            // new type.
            SetBindingSource();
        }
         
        /// <summary>
        /// Setting CheckedItems inside CheckedItemNode raises CheckedChanged again. The handler is
        /// detached for the duration to stop that recursion.
        /// </summary>
        private void lstIVCPDatas_CheckedChanged(object sender, EventArgs e)
        {
            lstIVCPDatas.CheckedChanged -= lstIVCPDatas_CheckedChanged;
            CheckedItemNode();
            lstIVCPDatas.CheckedChanged += lstIVCPDatas_CheckedChanged;
        }

        /// <summary>
        /// Focusing a row that is already checked reapplies that row, so a focus change alone can
        /// copy values into the settings.
        /// </summary>
        private void lstIVCPDatas_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            CheckedItemNode();
        }

        /// <summary>
        /// Same recursion guard as lstIVCPDatas_CheckedChanged, for the parking list.
        /// </summary>
        private void lstParkingViolation_CheckedChanged(object sender, EventArgs e)
        {
            lstParkingViolation.CheckedChanged -= lstParkingViolation_CheckedChanged;
            CheckedItemNode();
            lstParkingViolation.CheckedChanged += lstParkingViolation_CheckedChanged;
        }

        private void lstParkingViolation_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            CheckedItemNode();
        }
        /// <summary>
        /// Double-clicking the label shows or hides the password. '\0' turns masking off.
        /// </summary>
        private void labelControlInterlockingPW_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (txtInterlockingPassword.Properties.PasswordChar == '*')
                txtInterlockingPassword.Properties.PasswordChar = '\0';
            else
                txtInterlockingPassword.Properties.PasswordChar = '*';
        }
        /// <summary>
        /// Returns only when the IP is empty and the port is 0. At most one lookup window is open,
        /// and a second click just focuses it.
        /// </summary>
        private void btnDeviceOpen_Click(object sender, EventArgs e)
        {
            // Any non-empty IP or any non-zero port lets the lookup open. Example: an empty IP
            // with port 9000 still opens it.
            if (string.IsNullOrEmpty(PresentationModel.IVCPSettingData.IVCPIP) && PresentationModel.IVCPSettingData.IVCPPort == 0)
                return;
            if (formIVCPOpenDevice == null)
            {
                // The Disposed event, not a closing event, is what clears this field and applies
                // the chosen camera.
                formIVCPOpenDevice = new Forms.FormIVCPOpenDevice();
                formIVCPOpenDevice.Disposed += formIVCPOpenDevice_Disposed;
                // The model's IVCPSettingData, the selected device and ivcpCamList are passed as
                // references. CheckedExistIVCPData later reads ivcpCamList back.
                formIVCPOpenDevice.LoadData(PresentationModel.ConfigManager.VideoManager, PresentationModel.IVCPSettingData, PresentationModel.SelectedDevice, ivcpCamList);
                // TopLevel makes it a separate window. Show, unlike ShowDialog, keeps the page
                // usable while it is open.
                formIVCPOpenDevice.TopLevel = true;
                formIVCPOpenDevice.Show();
                formIVCPOpenDevice.Focus();
            }
            else
                formIVCPOpenDevice.Focus();
        }

        /// <summary>
        /// A CameraID of -1 means nothing was chosen, so the unique code is left as it was.
        /// Clearing the field lets the button open a new window, and the re-check can then flag a
        /// camera the lookup added.
        /// </summary>
        void formIVCPOpenDevice_Disposed(object sender, EventArgs e)
        {
            if (formIVCPOpenDevice.CameraID != -1)
                PresentationModel.IVCPSettingData.IVCPUniqueCode = formIVCPOpenDevice.CameraID.ToString();
            formIVCPOpenDevice = null;
            CheckedExistIVCPData();
        }


        /// <summary>
        /// Shared handler for all five editors, attached by the designer and again by
        /// AddEventHandler. Any edit enables Apply and Cancel.
        /// </summary>
        void EditValueChanged(object sender, EventArgs e)
        {
            ChangeButtonStatus(true, true);
        }

        #region Auto generated code
        /// <summary>
        /// Uninitialize must run before the components are disposed, so it is called first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BeforeDisposeComponents(disposing);
            // Only a disposing call releases the designer components. The base Dispose always
            // runs.
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer container. Both binding sources and txtInterlockingIP are created with it, so
        /// components.Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Teldalia.Client.Shared.Pages.PageButtons pageButtons1;
        /// <summary>
        /// Designer-bound to all five editors until SetBindingSource replaces those bindings.
        /// AllowNew false stops the source from adding items.
        /// </summary>
        private System.Windows.Forms.BindingSource ivcpBindingSource;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControlConnectionInfo;
        private Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Numeric editor with MaxRange 65535 and MaxLength 5, matching the TCP port range.
        /// </summary>
        private Teldalia.Client.Shared.Controls.NumericTextEdit txtInterlockingPort;
        private DevExpress.XtraEditors.LabelControl labelControlInterlockingIP;
        private DevExpress.XtraEditors.LabelControl labelControlInterlockingPort;
        /// <summary>
        /// Custom IP editor. It is created with the components container and has TabStop off.
        /// </summary>
        private Teldalia.Client.Shared.Controls.IPController txtInterlockingIP;
        private DevExpress.XtraEditors.LabelControl labelControlInterlockingID;
        private DevExpress.XtraEditors.LabelControl labelControlInterlockingPW;
        private DevExpress.XtraEditors.LabelControl labelControlInterlockingCode;
        private DevExpress.XtraEditors.TextEdit txtInterlockingUniqueCode;
        private DevExpress.XtraEditors.TextEdit txtInterlockingID;
        private DevExpress.XtraEditors.TextEdit txtInterlockingPassword;
        /// <summary>
        /// Text editing is disabled, so only the three items added in Initialize can be chosen,
        /// which keeps the index cast valid.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Read-only list with check boxes. A row takes the highlight colors when its Flag is true.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstIVCPDatas;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIP;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIVCPPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIVCPID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIVCPPassword;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIVCPUniqueCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repItemLookUpEditSite;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repItemLookUpEditCustomGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repItemTextEditDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditPassword;
        private DevExpress.XtraEditors.SimpleButton btnDeviceOpen;
        /// <summary>
        /// Bound to the Flag field, which drives the IVCP row highlight.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCheckFlag;
        /// <summary>
        /// Counterpart of ivcpBindingSource for the parking fields. AllowNew is also false.
        /// </summary>
        private System.Windows.Forms.BindingSource parkingViolationBindingSource;
        /// <summary>
        /// Tab headers are hidden in the constructor, and SetBindingSource chooses the visible page
        /// through PageVisible.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControlInterLocking;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageIVCP;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageParking;
        /// <summary>
        /// Parking counterpart of lstIVCPDatas, with the same read-only, check-box and
        /// Flag-highlight setup.
        /// </summary>
        private Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList lstParkingViolation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnParkingViolationIP;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnParkingViolationPort;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnParkingViolationID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnParkingViolationPassword;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnParkingViolationUniqueCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnParkingViolationFlag;

        /// <summary>
        /// Designer layout. All five editors start bound to ivcpBindingSource and wired to
        /// EditValueChanged, both lists get a row highlight keyed to Flag, and the combo, lists,
        /// password label, lookup button and page buttons are hooked to this page's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageInterlockingDevice));
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition();
            this.colCheckFlag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnParkingViolationFlag = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repItemLookUpEditSite = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repItemLookUpEditCustomGroup = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repItemTextEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.pageButtons1 = new Teldalia.Client.Shared.Pages.PageButtons();
            this.ivcpBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlConnectionInfo = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new Teldalia.Client.Shared.Controls.TeldaliaTableLayoutPanel();
            this.txtInterlockingUniqueCode = new DevExpress.XtraEditors.TextEdit();
            this.txtInterlockingPort = new Teldalia.Client.Shared.Controls.NumericTextEdit();
            this.labelControlInterlockingIP = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInterlockingPort = new DevExpress.XtraEditors.LabelControl();
            this.txtInterlockingIP = new Teldalia.Client.Shared.Controls.IPController(this.components);
            this.labelControlInterlockingID = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInterlockingPW = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInterlockingCode = new DevExpress.XtraEditors.LabelControl();
            this.txtInterlockingID = new DevExpress.XtraEditors.TextEdit();
            this.txtInterlockingPassword = new DevExpress.XtraEditors.TextEdit();
            this.btnDeviceOpen = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControlInterLocking = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageIVCP = new DevExpress.XtraTab.XtraTabPage();
            this.lstIVCPDatas = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.colIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIVCPPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIVCPID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colIVCPPassword = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEditPassword = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colIVCPUniqueCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtraTabPageParking = new DevExpress.XtraTab.XtraTabPage();
            this.lstParkingViolation = new Teldalia.Client.Shared.Controls.TeldaliaTreeList.TeldaliaTreeList();
            this.columnParkingViolationIP = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnParkingViolationPort = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnParkingViolationID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnParkingViolationPassword = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.columnParkingViolationUniqueCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.parkingViolationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditCustomGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ivcpBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConnectionInfo)).BeginInit();
            this.groupControlConnectionInfo.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingUniqueCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlInterLocking)).BeginInit();
            this.xtraTabControlInterLocking.SuspendLayout();
            this.xtraTabPageIVCP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstIVCPDatas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPassword)).BeginInit();
            this.xtraTabPageParking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstParkingViolation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parkingViolationBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // colCheckFlag
            // 
            resources.ApplyResources(this.colCheckFlag, "colCheckFlag");
            this.colCheckFlag.FieldName = "Flag";
            this.colCheckFlag.Name = "colCheckFlag";
            // 
            // columnParkingViolationFlag
            // 
            resources.ApplyResources(this.columnParkingViolationFlag, "columnParkingViolationFlag");
            this.columnParkingViolationFlag.FieldName = "Flag";
            this.columnParkingViolationFlag.Name = "columnParkingViolationFlag";
            // 
            // repItemLookUpEditSite
            // 
            this.repItemLookUpEditSite.Appearance.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceDisabled.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceDropDown.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceDropDownHeader.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceFocused.Options.UseFont = true;
            this.repItemLookUpEditSite.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemLookUpEditSite, "repItemLookUpEditSite");
            this.repItemLookUpEditSite.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemLookUpEditSite.Buttons"))))});
            this.repItemLookUpEditSite.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repItemLookUpEditSite.Columns"), resources.GetString("repItemLookUpEditSite.Columns1"))});
            this.repItemLookUpEditSite.DisplayMember = "Name";
            this.repItemLookUpEditSite.Name = "repItemLookUpEditSite";
            this.repItemLookUpEditSite.ShowHeader = false;
            this.repItemLookUpEditSite.ValueMember = "SiteID";
            // 
            // repItemLookUpEditCustomGroup
            // 
            this.repItemLookUpEditCustomGroup.Appearance.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceDisabled.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceDropDown.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceDropDownHeader.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceFocused.Options.UseFont = true;
            this.repItemLookUpEditCustomGroup.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemLookUpEditCustomGroup, "repItemLookUpEditCustomGroup");
            this.repItemLookUpEditCustomGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repItemLookUpEditCustomGroup.Buttons"))))});
            this.repItemLookUpEditCustomGroup.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repItemLookUpEditCustomGroup.Columns"), resources.GetString("repItemLookUpEditCustomGroup.Columns1"))});
            this.repItemLookUpEditCustomGroup.DisplayMember = "Name";
            this.repItemLookUpEditCustomGroup.Name = "repItemLookUpEditCustomGroup";
            this.repItemLookUpEditCustomGroup.ShowHeader = false;
            this.repItemLookUpEditCustomGroup.ValueMember = "CustomGroupID";
            // 
            // repItemTextEditDescription
            // 
            this.repItemTextEditDescription.Appearance.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceDisabled.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceFocused.Options.UseFont = true;
            this.repItemTextEditDescription.AppearanceReadOnly.Options.UseFont = true;
            resources.ApplyResources(this.repItemTextEditDescription, "repItemTextEditDescription");
            this.repItemTextEditDescription.Name = "repItemTextEditDescription";
            // 
            // pageButtons1
            // 
            this.pageButtons1.Appearance.Options.UseFont = true;
            this.pageButtons1.AutoSizeToText = false;
            this.pageButtons1.ButtonsAlignment = DevExpress.Utils.HorzAlignment.Default;
            resources.ApplyResources(this.pageButtons1, "pageButtons1");
            this.pageButtons1.Name = "pageButtons1";
            this.pageButtons1.PageButtonsType = Teldalia.Client.Shared.Pages.PageButtonsType.Apply | Teldalia.Client.Shared.Pages.PageButtonsType.Cancel;
            this.pageButtons1.ShowHorzBar = true;
            this.pageButtons1.UseKeyStroke = true;
            this.pageButtons1.ButtonClick += new Teldalia.Client.Shared.Pages.ButtonEventHandler(this.pageButtons1_ButtonClick);
            // 
            // ivcpBindingSource
            // 
            this.ivcpBindingSource.AllowNew = false;
            this.ivcpBindingSource.DataSource = typeof(Teldalia.Common.Data.IVCPSettingData);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.Name = "labelControl1";
            // 
            // comboBoxEditType
            // 
            resources.ApplyResources(this.comboBoxEditType, "comboBoxEditType");
            this.comboBoxEditType.Name = "comboBoxEditType";
            this.comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditType.Properties.Buttons"))))});
            this.comboBoxEditType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditType_SelectedIndexChanged);
            // 
            // groupControlConnectionInfo
            // 
            this.groupControlConnectionInfo.Appearance.Options.UseFont = true;
            this.groupControlConnectionInfo.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControlConnectionInfo.AppearanceCaption.Font")));
            this.groupControlConnectionInfo.AppearanceCaption.Options.UseFont = true;
            this.groupControlConnectionInfo.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupControlConnectionInfo, "groupControlConnectionInfo");
            this.groupControlConnectionInfo.Name = "groupControlConnectionInfo";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.txtInterlockingUniqueCode, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtInterlockingPort, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControlInterlockingIP, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControlInterlockingPort, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtInterlockingIP, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControlInterlockingID, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControlInterlockingPW, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelControlInterlockingCode, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtInterlockingID, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtInterlockingPassword, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnDeviceOpen, 4, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // txtInterlockingUniqueCode
            // 
            resources.ApplyResources(this.txtInterlockingUniqueCode, "txtInterlockingUniqueCode");
            this.txtInterlockingUniqueCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ivcpBindingSource, "IVCPUniqueCode", true));
            this.txtInterlockingUniqueCode.Name = "txtInterlockingUniqueCode";
            this.txtInterlockingUniqueCode.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // txtInterlockingPort
            // 
            resources.ApplyResources(this.txtInterlockingPort, "txtInterlockingPort");
            this.txtInterlockingPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ivcpBindingSource, "IVCPPort", true));
            this.txtInterlockingPort.MaxRange = 65535D;
            this.txtInterlockingPort.Name = "txtInterlockingPort";
            this.txtInterlockingPort.Properties.Appearance.Options.UseFont = true;
            this.txtInterlockingPort.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtInterlockingPort.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtInterlockingPort.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtInterlockingPort.Properties.DisplayFormat.FormatString = "d";
            this.txtInterlockingPort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInterlockingPort.Properties.EditFormat.FormatString = "d";
            this.txtInterlockingPort.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInterlockingPort.Properties.Mask.EditMask = resources.GetString("txtInterlockingPort.Properties.Mask.EditMask");
            this.txtInterlockingPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtInterlockingPort.Properties.Mask.MaskType")));
            this.txtInterlockingPort.Properties.MaxLength = 5;
            this.txtInterlockingPort.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // labelControlInterlockingIP
            // 
            resources.ApplyResources(this.labelControlInterlockingIP, "labelControlInterlockingIP");
            this.labelControlInterlockingIP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlInterlockingIP.Name = "labelControlInterlockingIP";
            // 
            // labelControlInterlockingPort
            // 
            resources.ApplyResources(this.labelControlInterlockingPort, "labelControlInterlockingPort");
            this.labelControlInterlockingPort.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlInterlockingPort.Name = "labelControlInterlockingPort";
            // 
            // txtInterlockingIP
            // 
            resources.ApplyResources(this.txtInterlockingIP, "txtInterlockingIP");
            this.txtInterlockingIP.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ivcpBindingSource, "IVCPIP", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtInterlockingIP.Name = "txtInterlockingIP";
            this.txtInterlockingIP.Properties.Appearance.Options.UseFont = true;
            this.txtInterlockingIP.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtInterlockingIP.Properties.AppearanceFocused.Options.UseFont = true;
            this.txtInterlockingIP.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtInterlockingIP.TabStop = false;
            this.txtInterlockingIP.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // labelControlInterlockingID
            // 
            resources.ApplyResources(this.labelControlInterlockingID, "labelControlInterlockingID");
            this.labelControlInterlockingID.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlInterlockingID.Name = "labelControlInterlockingID";
            // 
            // labelControlInterlockingPW
            // 
            resources.ApplyResources(this.labelControlInterlockingPW, "labelControlInterlockingPW");
            this.labelControlInterlockingPW.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlInterlockingPW.Name = "labelControlInterlockingPW";
            this.labelControlInterlockingPW.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.labelControlInterlockingPW_MouseDoubleClick);
            // 
            // labelControlInterlockingCode
            // 
            resources.ApplyResources(this.labelControlInterlockingCode, "labelControlInterlockingCode");
            this.labelControlInterlockingCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlInterlockingCode.Name = "labelControlInterlockingCode";
            // 
            // txtInterlockingID
            // 
            resources.ApplyResources(this.txtInterlockingID, "txtInterlockingID");
            this.txtInterlockingID.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ivcpBindingSource, "IVCPID", true));
            this.txtInterlockingID.Name = "txtInterlockingID";
            this.txtInterlockingID.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // txtInterlockingPassword
            // 
            resources.ApplyResources(this.txtInterlockingPassword, "txtInterlockingPassword");
            this.txtInterlockingPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ivcpBindingSource, "IVCPPassword", true));
            this.txtInterlockingPassword.Name = "txtInterlockingPassword";
            this.txtInterlockingPassword.Properties.PasswordChar = '*';
            this.txtInterlockingPassword.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // btnDeviceOpen
            // 
            resources.ApplyResources(this.btnDeviceOpen, "btnDeviceOpen");
            this.btnDeviceOpen.Name = "btnDeviceOpen";
            this.btnDeviceOpen.Click += new System.EventHandler(this.btnDeviceOpen_Click);
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl1.AppearanceCaption.Font")));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.xtraTabControlInterLocking);
            this.groupControl1.Name = "groupControl1";
            // 
            // xtraTabControlInterLocking
            // 
            resources.ApplyResources(this.xtraTabControlInterLocking, "xtraTabControlInterLocking");
            this.xtraTabControlInterLocking.Name = "xtraTabControlInterLocking";
            this.xtraTabControlInterLocking.SelectedTabPage = this.xtraTabPageIVCP;
            this.xtraTabControlInterLocking.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageIVCP,
            this.xtraTabPageParking});
            // 
            // xtraTabPageIVCP
            // 
            this.xtraTabPageIVCP.Controls.Add(this.lstIVCPDatas);
            this.xtraTabPageIVCP.Name = "xtraTabPageIVCP";
            resources.ApplyResources(this.xtraTabPageIVCP, "xtraTabPageIVCP");
            // 
            // lstIVCPDatas
            // 
            this.lstIVCPDatas.AllowCopyByDragDrop = false;
            this.lstIVCPDatas.CheckboxColumn = null;
            this.lstIVCPDatas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colIP,
            this.colIVCPPort,
            this.colIVCPID,
            this.colIVCPPassword,
            this.colIVCPUniqueCode,
            this.colCheckFlag});
            resources.ApplyResources(this.lstIVCPDatas, "lstIVCPDatas");
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
            styleFormatCondition1.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("resource.BorderColor")));
            styleFormatCondition1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.Appearance.Options.UseBorderColor = true;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colCheckFlag;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            this.lstIVCPDatas.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition1});
            this.lstIVCPDatas.Name = "lstIVCPDatas";
            this.lstIVCPDatas.OptionsBehavior.PopulateServiceColumns = true;
            this.lstIVCPDatas.OptionsMenu.EnableColumnMenu = false;
            this.lstIVCPDatas.OptionsMenu.EnableFooterMenu = false;
            this.lstIVCPDatas.OptionsView.ShowButtons = false;
            this.lstIVCPDatas.OptionsView.ShowFocusedFrame = false;
            this.lstIVCPDatas.OptionsView.ShowIndicator = false;
            this.lstIVCPDatas.OptionsView.ShowRoot = false;
            this.lstIVCPDatas.PopupHandler = null;
            this.lstIVCPDatas.ReadOnly = true;
            this.lstIVCPDatas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditPassword});
            this.lstIVCPDatas.ShowCheckBoxes = true;
            this.lstIVCPDatas.UseCustomCellDrawing = false;
            this.lstIVCPDatas.UseDefaultImage = false;
            this.lstIVCPDatas.UsePreFocus = false;
            this.lstIVCPDatas.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstIVCPDatas.CheckedChanged += new System.EventHandler(this.lstIVCPDatas_CheckedChanged);
            this.lstIVCPDatas.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstIVCPDatas_FocusedNodeChanged);
            // 
            // colIP
            // 
            this.colIP.AppearanceCell.Options.UseTextOptions = true;
            this.colIP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIP.AppearanceHeader.Options.UseTextOptions = true;
            this.colIP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIP, "colIP");
            this.colIP.FieldName = "IVCPIP";
            this.colIP.Name = "colIP";
            this.colIP.OptionsColumn.AllowEdit = false;
            this.colIP.OptionsColumn.AllowMove = false;
            this.colIP.OptionsColumn.AllowSort = false;
            this.colIP.OptionsColumn.ReadOnly = true;
            // 
            // colIVCPPort
            // 
            this.colIVCPPort.AppearanceCell.Options.UseTextOptions = true;
            this.colIVCPPort.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIVCPPort.AppearanceHeader.Options.UseTextOptions = true;
            this.colIVCPPort.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIVCPPort, "colIVCPPort");
            this.colIVCPPort.FieldName = "IVCPPort";
            this.colIVCPPort.Name = "colIVCPPort";
            this.colIVCPPort.OptionsColumn.AllowEdit = false;
            this.colIVCPPort.OptionsColumn.AllowMove = false;
            this.colIVCPPort.OptionsColumn.AllowSort = false;
            this.colIVCPPort.OptionsColumn.ReadOnly = true;
            // 
            // colIVCPID
            // 
            this.colIVCPID.AppearanceCell.Options.UseTextOptions = true;
            this.colIVCPID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIVCPID.AppearanceHeader.Options.UseTextOptions = true;
            this.colIVCPID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIVCPID, "colIVCPID");
            this.colIVCPID.FieldName = "IVCPID";
            this.colIVCPID.Name = "colIVCPID";
            this.colIVCPID.OptionsColumn.AllowEdit = false;
            this.colIVCPID.OptionsColumn.AllowMove = false;
            this.colIVCPID.OptionsColumn.AllowSort = false;
            this.colIVCPID.OptionsColumn.ReadOnly = true;
            // 
            // colIVCPPassword
            // 
            this.colIVCPPassword.AppearanceCell.Options.UseTextOptions = true;
            this.colIVCPPassword.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIVCPPassword.AppearanceHeader.Options.UseTextOptions = true;
            this.colIVCPPassword.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIVCPPassword, "colIVCPPassword");
            this.colIVCPPassword.ColumnEdit = this.repositoryItemTextEditPassword;
            this.colIVCPPassword.FieldName = "IVCPPassword";
            this.colIVCPPassword.Name = "colIVCPPassword";
            this.colIVCPPassword.OptionsColumn.AllowEdit = false;
            this.colIVCPPassword.OptionsColumn.AllowMove = false;
            this.colIVCPPassword.OptionsColumn.AllowSort = false;
            this.colIVCPPassword.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemTextEditPassword
            // 
            resources.ApplyResources(this.repositoryItemTextEditPassword, "repositoryItemTextEditPassword");
            this.repositoryItemTextEditPassword.Name = "repositoryItemTextEditPassword";
            this.repositoryItemTextEditPassword.PasswordChar = '*';
            // 
            // colIVCPUniqueCode
            // 
            this.colIVCPUniqueCode.AppearanceCell.Options.UseTextOptions = true;
            this.colIVCPUniqueCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIVCPUniqueCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colIVCPUniqueCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colIVCPUniqueCode, "colIVCPUniqueCode");
            this.colIVCPUniqueCode.FieldName = "IVCPUniqueCode";
            this.colIVCPUniqueCode.Name = "colIVCPUniqueCode";
            // 
            // xtraTabPageParking
            // 
            this.xtraTabPageParking.Controls.Add(this.lstParkingViolation);
            this.xtraTabPageParking.Name = "xtraTabPageParking";
            resources.ApplyResources(this.xtraTabPageParking, "xtraTabPageParking");
            // 
            // lstParkingViolation
            // 
            this.lstParkingViolation.AllowCopyByDragDrop = false;
            this.lstParkingViolation.CheckboxColumn = null;
            this.lstParkingViolation.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.columnParkingViolationIP,
            this.columnParkingViolationPort,
            this.columnParkingViolationID,
            this.columnParkingViolationPassword,
            this.columnParkingViolationUniqueCode,
            this.columnParkingViolationFlag});
            resources.ApplyResources(this.lstParkingViolation, "lstParkingViolation");
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
            styleFormatCondition2.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor21")));
            styleFormatCondition2.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("resource.BorderColor1")));
            styleFormatCondition2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("resource.ForeColor1")));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.Appearance.Options.UseBorderColor = true;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.columnParkingViolationFlag;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.lstParkingViolation.FormatConditions.AddRange(new DevExpress.XtraTreeList.StyleFormatConditions.StyleFormatCondition[] {
            styleFormatCondition2});
            this.lstParkingViolation.Name = "lstParkingViolation";
            this.lstParkingViolation.OptionsBehavior.PopulateServiceColumns = true;
            this.lstParkingViolation.OptionsMenu.EnableColumnMenu = false;
            this.lstParkingViolation.OptionsMenu.EnableFooterMenu = false;
            this.lstParkingViolation.OptionsView.ShowButtons = false;
            this.lstParkingViolation.OptionsView.ShowFocusedFrame = false;
            this.lstParkingViolation.OptionsView.ShowIndicator = false;
            this.lstParkingViolation.OptionsView.ShowRoot = false;
            this.lstParkingViolation.PopupHandler = null;
            this.lstParkingViolation.ReadOnly = true;
            this.lstParkingViolation.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.lstParkingViolation.ShowCheckBoxes = true;
            this.lstParkingViolation.UseCustomCellDrawing = false;
            this.lstParkingViolation.UseDefaultImage = false;
            this.lstParkingViolation.UsePreFocus = false;
            this.lstParkingViolation.VisibleConnectionType = Teldalia.Common.Client.ConnectionType.None;
            this.lstParkingViolation.CheckedChanged += new System.EventHandler(this.lstParkingViolation_CheckedChanged);
            this.lstParkingViolation.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstParkingViolation_FocusedNodeChanged);
            // 
            // columnParkingViolationIP
            // 
            this.columnParkingViolationIP.AppearanceCell.Options.UseTextOptions = true;
            this.columnParkingViolationIP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnParkingViolationIP.AppearanceHeader.Options.UseTextOptions = true;
            this.columnParkingViolationIP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnParkingViolationIP, "columnParkingViolationIP");
            this.columnParkingViolationIP.FieldName = "ParkingViolationIP";
            this.columnParkingViolationIP.Name = "columnParkingViolationIP";
            this.columnParkingViolationIP.OptionsColumn.AllowEdit = false;
            this.columnParkingViolationIP.OptionsColumn.AllowMove = false;
            this.columnParkingViolationIP.OptionsColumn.AllowSort = false;
            this.columnParkingViolationIP.OptionsColumn.ReadOnly = true;
            // 
            // columnParkingViolationPort
            // 
            this.columnParkingViolationPort.AppearanceCell.Options.UseTextOptions = true;
            this.columnParkingViolationPort.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnParkingViolationPort.AppearanceHeader.Options.UseTextOptions = true;
            this.columnParkingViolationPort.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnParkingViolationPort, "columnParkingViolationPort");
            this.columnParkingViolationPort.FieldName = "ParkingViolationPort";
            this.columnParkingViolationPort.Name = "columnParkingViolationPort";
            this.columnParkingViolationPort.OptionsColumn.AllowEdit = false;
            this.columnParkingViolationPort.OptionsColumn.AllowMove = false;
            this.columnParkingViolationPort.OptionsColumn.AllowSort = false;
            this.columnParkingViolationPort.OptionsColumn.ReadOnly = true;
            // 
            // columnParkingViolationID
            // 
            this.columnParkingViolationID.AppearanceCell.Options.UseTextOptions = true;
            this.columnParkingViolationID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnParkingViolationID.AppearanceHeader.Options.UseTextOptions = true;
            this.columnParkingViolationID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnParkingViolationID, "columnParkingViolationID");
            this.columnParkingViolationID.FieldName = "ParkingViolationID";
            this.columnParkingViolationID.Name = "columnParkingViolationID";
            this.columnParkingViolationID.OptionsColumn.AllowEdit = false;
            this.columnParkingViolationID.OptionsColumn.AllowMove = false;
            this.columnParkingViolationID.OptionsColumn.AllowSort = false;
            this.columnParkingViolationID.OptionsColumn.ReadOnly = true;
            // 
            // columnParkingViolationPassword
            // 
            this.columnParkingViolationPassword.AppearanceCell.Options.UseTextOptions = true;
            this.columnParkingViolationPassword.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnParkingViolationPassword.AppearanceHeader.Options.UseTextOptions = true;
            this.columnParkingViolationPassword.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnParkingViolationPassword, "columnParkingViolationPassword");
            this.columnParkingViolationPassword.ColumnEdit = this.repositoryItemTextEdit1;
            this.columnParkingViolationPassword.FieldName = "ParkingViolationPassword";
            this.columnParkingViolationPassword.Name = "columnParkingViolationPassword";
            this.columnParkingViolationPassword.OptionsColumn.AllowEdit = false;
            this.columnParkingViolationPassword.OptionsColumn.AllowMove = false;
            this.columnParkingViolationPassword.OptionsColumn.AllowSort = false;
            this.columnParkingViolationPassword.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.PasswordChar = '*';
            // 
            // columnParkingViolationUniqueCode
            // 
            this.columnParkingViolationUniqueCode.AppearanceCell.Options.UseTextOptions = true;
            this.columnParkingViolationUniqueCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.columnParkingViolationUniqueCode.AppearanceHeader.Options.UseTextOptions = true;
            this.columnParkingViolationUniqueCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.columnParkingViolationUniqueCode, "columnParkingViolationUniqueCode");
            this.columnParkingViolationUniqueCode.FieldName = "ParkingViolationUniqueCode";
            this.columnParkingViolationUniqueCode.Name = "columnParkingViolationUniqueCode";
            // 
            // parkingViolationBindingSource
            // 
            this.parkingViolationBindingSource.AllowNew = false;
            this.parkingViolationBindingSource.DataSource = typeof(Teldalia.Common.Data.ParkingViolationSettingData);
            // 
            // PageInterlockingDevice
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxEditType);
            this.Controls.Add(this.groupControlConnectionInfo);
            this.Controls.Add(this.pageButtons1);
            this.Name = "PageInterlockingDevice";
            resources.ApplyResources(this, "$this");
            this.Validating += new System.ComponentModel.CancelEventHandler(this.PageInterlockingDevice_Validating);
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemLookUpEditCustomGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repItemTextEditDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ivcpBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConnectionInfo)).EndInit();
            this.groupControlConnectionInfo.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingUniqueCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInterlockingPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlInterLocking)).EndInit();
            this.xtraTabControlInterLocking.ResumeLayout(false);
            this.xtraTabPageIVCP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstIVCPDatas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditPassword)).EndInit();
            this.xtraTabPageParking.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstParkingViolation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parkingViolationBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
