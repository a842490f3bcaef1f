/*
 * Lists network devices found by either an ONVIF discoverer or an IPFinder scanner, and lets the
 * user pick them for adding to the system. LoadData supplies the DataModel and, on its first call
 * only, runs Initialize to build whichever finders the DiscoveryMethod flags ask for. Start
 * launches a single background loop that runs one discovery pass, then sleeps for RefreshInterval
 * or until DoDiscovery or Stop wakes it. The finders raise added and removed events that are
 * marshalled onto the UI thread and applied to foundDevices, which is bound to the tree list. The
 * chkOnvif toggle decides which finder feeds the list, and device changes in the DataModel drop
 * matching found entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;

using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.IPFinder;
using Teldalia.Common.Properties;
using Teldalia.Common.Protocols;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.SharedResources;

using Teldalia.Client.Shared.Controls.TeldaliaTreeList;

namespace Teldalia.Client.Shared.Pages
{
    public partial class PageDiscoverred : XtraUserControl
    {
        #region IVariables

        /// <summary>
        /// Set by LoadData and cleared by Uninitialize; IsLoaded reports whether it is set.
        /// </summary>
        private DataModel dataModel = null;


        /// <summary>
        /// True until the first LoadData finishes, so Initialize and its event wiring run only
        /// once.
        /// </summary>
        private bool isFirst = true;
        private OnvifDiscovery discoveryDevice = null;
        private IPFinder ipFinder = null;
        private Manufacturer defaultManufacturer = null;
        /// <summary>
        /// Milliseconds the worker waits between passes; the default 60000 gives one pass per
        /// minute unless woken early.
        /// </summary>
        private int refreshInterval = 60000;

        /// <summary>
        /// One worker thread, so only one DoDiscoveryProc loop runs at a time.
        /// </summary>
        private SimpleThreadPool threadPool = new SimpleThreadPool("DiscoveryWorker", 1);
        /// <summary>
        /// Wakes the worker from its timed wait, either for an immediate pass (DoDiscovery) or so
        /// it can see isDiscoveryStarted is false and exit (Stop).
        /// </summary>
        private AutoResetEvent discoveryEvent = new AutoResetEvent(false);
        /// <summary>
        /// Data source of the tree list; it is changed only on the UI thread because the finder
        /// handlers marshal there first.
        /// </summary>
        private SortedBindingList<NetworkDeviceInformation> foundDevices = new SortedBindingList<NetworkDeviceInformation>();
        /// <summary>
        /// Read only in Initialize, so callers must fill it through DiscoveryHardwareTypes before
        /// the first LoadData for it to affect the search types.
        /// </summary>
        private List<ushort> discoveryDSITypes = new List<ushort>();
        /// <summary>
        /// Maps a manufacturer name reported by IPFinder to a Manufacturer ID; when non-empty it
        /// also acts as a whitelist in AddWin4netDiscoveryDevice.
        /// </summary>
        private Dictionary<string, int> dicDiscoverManufacturers = new Dictionary<string, int>();
        private bool isDiscoveryStarted = false;
        /// <summary>
        /// The Font currently assigned to chkOnvif; it is replaced and the previous one disposed on
        /// each toggle.
        /// </summary>
        private Font onvifFont = null;
        #endregion

        #region IEvents
        /// <summary>
        /// Raised with empty arguments, so handlers read the selection through GetSelectedDevices.
        /// </summary>
        public event EventHandler NodeDoubleClicked;
        #endregion

        #region IConstructors
        public PageDiscoverred()
        {
            InitializeComponent();

            // Replaces the designer caption with an OEM-specific string, passing the designer
            // caption as the second argument.
            colDeviceModel.Caption = OEMResourcesEx.GetString("DiscoveredDeviceModel", colDeviceModel.Caption);
        }
        #endregion

        #region IPublicProperties
        /// <summary>
        /// Takes effect at the next wait of the worker loop; a wait already in progress keeps its
        /// old timeout.
        /// </summary>
        [DefaultValue(60000)]
            public int RefreshInterval
        {
            get { return this.refreshInterval; }
            set
            {
                if (this.refreshInterval == value) return;

                this.refreshInterval = value;
            }
        }
        /// <summary>
        /// Throws if read before LoadData, because dataModel is still null then.
        /// </summary>
        protected SortedBindingList<NetworkDeviceModel> NetworkDeviceModels
        {
            get { return this.dataModel.NetworkDeviceModels; }
        }
        public TeldaliaTreeList TreeList
        {
            get { return this.lstDiscoverredDevices; }
        }
        public bool IsLoaded
        {
            get { return this.dataModel != null; }
        }
        /// <summary>
        /// Returns the live list, not a copy, so callers can add hardware types to it directly.
        /// </summary>
        public List<ushort> DiscoveryHardwareTypes
        {
            get { return this.discoveryDSITypes; }
        }
        #endregion
        #region IPrivateMethods

        /// <summary>
        /// Called from Dispose before the components container is disposed, so the worker is
        /// stopped while the controls it touches still exist.
        /// </summary>
        private void BeforeDisposeComponents(bool disposing)
        {
            Uninitialize();
        }

        /// <summary>
        /// Builds the default manufacturer, the finders chosen by methods and the lueDSITypes
        /// choices, and needs dataModel to be set already.
        /// </summary>
        private void Initialize(DiscoveryMethod methods)
        {
            #region 공통적으로 필요한 것.
            // The first manufacturer whose name matches the OEM name, ignoring case, becomes the
            // fallback for devices that report no manufacturer; if none matches it stays null.
            string strOEM = this.dataModel.SystemSettings.General_OEMName;
            IList<Manufacturer> lstMfg = this.dataModel.GetEntityList<Manufacturer>();
            foreach (Manufacturer mfg in lstMfg)
            {
                if (!String.Equals(mfg.Name, strOEM, StringComparison.OrdinalIgnoreCase)) continue;

                this.defaultManufacturer = mfg;
                break;
            }
            this.dataModel.GetDataChangeByEntity<Device>().DataChanged += new EntityListChangeHandler(Devices_DataChanged);
            #endregion

            #region Onvif Discoery
            // Only an ONVIF flag creates discoveryDevice and shows chkOnvif; without it,
            // discoveryDevice stays null and the ONVIF handlers do nothing.
            if (Convert.ToBoolean(methods & DiscoveryMethod.Onvif))
            {
                this.chkOnvif.Visible = true;

                this.discoveryDevice = new OnvifDiscovery(this.dataModel);
                this.discoveryDevice.DeviceAdded += new EventHandler<OnvifDiscoveryEventArgs>(discoveryDevice_DeviceAdded);
                this.discoveryDevice.DeviceRemoved += new EventHandler<OnvifDiscoveryEventArgs>(discoveryDevice_DeviceRemoved);
            }
            #endregion

            #region Win4netDiscovery
            if (Convert.ToBoolean(methods & DiscoveryMethod.Win4Net))
            {
                this.ipFinder = new IPFinder(GlobalProperties.IPFinderFolder);
                this.ipFinder.DataStore = this.dataModel;
                // The SearchTypes come from the caller's hardware types when any were given,
                // otherwise from every type GetWin4netDevices returns.
                this.ipFinder.BufferingMode = true;
                this.ipFinder.DeviceDetected += new FindDeviceEventHandler(ipFinder_DeviceDetected);
                this.ipFinder.DeviceRemoved += new FindDeviceEventHandler(ipFinder_DeviceRemoved);
                this.ipFinder.SearchTypes.AddRange(this.discoveryDSITypes.Count > 0 ? this.discoveryDSITypes : this.ipFinder.GetWin4netDevices());
            }
            #endregion

            // Restricts the node types the tree list accepts through drag and drop.
            this.lstDiscoverredDevices.AddAllowedDragDropTypes(new List<TeldaliaNodeType>() { TeldaliaNodeType.StorageServer, TeldaliaNodeType.CustomGroup, TeldaliaNodeType.IPCamera }); ;
            // Turns on change notification so the bound tree list follows adds, removes and clears
            // on foundDevices.
            this.foundDevices.EnableChangeNotification(true);
            #region Find할때 Type.
            {
                // Each GenericListItem carries a display text, a value used as the manufacturer ID
                // (0 for Default) and a Tag list of hardware types to search for.
                List<GenericListItem> types = new List<GenericListItem>();
                // 기본값 
                types.Add(new GenericListItem("Default", 0, this.ipFinder != null ? this.ipFinder.GetWin4netDevices() : new List<ushort>()));

                // 각 Manufacturer 별로 보고 싶은 것.

                AddFindDSITypes(ref types, 13, new List<ushort>() { 0x0005 });
                // Each pair adds an entry only when that manufacturer ID exists in the DataModel,
                // so the dropdown offers only known manufacturers.
                AddFindDSITypes(ref types, 18, new List<ushort>() { 0x0016 });
                AddFindDSITypes(ref types, 21, new List<ushort>() { 0x1021 });
                AddFindDSITypes(ref types, 56, new List<ushort>() { 0x1050 });
                AddFindDSITypes(ref types, 19, new List<ushort>() { 0x000A });
                AddFindDSITypes(ref types, 10, new List<ushort>() { 0x1010 });
                AddFindDSITypes(ref types, 8, new List<ushort>() { 0x001C });

                // The handler is detached while the data source and the initial value 0 are set,
                // so setting up the list does not Stop and restart discovery.
                lueDSITypes.EditValueChanged -= lueDSITypes_EditValueChanged;

                lueDSITypes.Properties.DataSource = types;

                lueDSITypes.EditValue = 0;
                lueDSITypes.EditValueChanged += lueDSITypes_EditValueChanged;
            }
            #endregion

        }

        /// <summary>
        /// The types list gains one entry named after the manufacturer, or nothing when
        /// manufacturerID is unknown.
        /// </summary>
        protected void AddFindDSITypes(ref List<GenericListItem> types, int manufacturerID, List<ushort> addTypes)
        {
            // Manufacturer가 존재하냐
            Manufacturer manu = this.dataModel.Manufacturers.FindByID(manufacturerID);
            if (manu == null) return;

            // 있으면 추가.
            types.Add(new GenericListItem(manu.Name, manufacturerID, addTypes));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binding happens on load rather than in LoadData, so the tree list shows foundDevices
            // whether LoadData was called before or after the control loaded.
            this.lstDiscoverredDevices.DataSource = this.foundDevices;
        }
        /// <summary>
        /// Stops the worker first so no pass is running while the finders are disposed, then
        /// unhooks the DataModel event to release this page from it.
        /// </summary>
        private void Uninitialize()
        {
            Stop();

            if (this.discoveryDevice != null)
            {
                this.discoveryDevice.Dispose();
                this.discoveryDevice = null;
            }
            if (this.ipFinder != null)
            {
                this.ipFinder.Dispose();
                this.ipFinder = null;
            }
            if (this.dataModel != null)
            {
                this.dataModel.GetDataChangeByEntity<Device>().DataChanged -= new EntityListChangeHandler(Devices_DataChanged);
                this.dataModel = null;
            }
        }

        /// <summary>
        /// Has no effect until Start; otherwise it cuts the current wait short so a pass begins at
        /// once.
        /// </summary>
        private void DoDiscovery()
        {
            if (!isDiscoveryStarted) return;

            this.discoveryEvent.Set();
        }
        /// <summary>
        /// Loops until Stop clears isDiscoveryStarted, running one pass per round with the finder
        /// that chkOnvif selects.
        /// </summary>
        private void DoDiscoveryProc(object objState)
        {
            MethodInvoker mi = null;
            while (isDiscoveryStarted)
            {
                try
                {
                    if (this.chkOnvif.Checked)
                    {
                        this.discoveryDevice.Discovery();
                    }
                    else
                    {
                        this.ipFinder.SearchDevice(10);
                    }
                    if (this.InvokeRequired)
                    {
                        // The delegate is built once and reused on later rounds; BeginInvoke posts
                        // the label update without blocking the worker.
                        if (mi == null) { mi = delegate { this.lblLastUpdated.Text = DateTime.Now.ToString("t"); }; }
                        this.BeginInvoke(mi);
                    }
                    else
                    {
                        this.lblLastUpdated.Text = DateTime.Now.ToString("t");
                    }
                }
                catch (Exception ex)
                {
                    // A failing pass is logged and the loop carries on to its next wait, so one
                    // error does not end discovery.
                    LogWriter.ErrorWrite(GetType(), "Error raised while doing discovery. the error is {0}.", ex);
                }

                // Returns after refreshInterval milliseconds or as soon as discoveryEvent is set;
                // the AutoResetEvent then resets itself.
                this.discoveryEvent.WaitOne(this.refreshInterval);
            }
        }
        #endregion

        #region IPublicMethods
        /// <summary>
        /// Can be called again with another DataModel; later calls move the Devices_DataChanged
        /// subscription to the new model and reread the settings, but do not rebuild the finders.
        /// </summary>
        public void LoadData(DataModel data, DiscoveryMethod methods, DiscoveryMethod defaultMethod)
        {
            if (!this.isFirst && this.dataModel != null && this.dataModel != data)
            {
                this.dataModel.GetDataChangeByEntity<Device>().DataChanged -= new EntityListChangeHandler(Devices_DataChanged);
                data.GetDataChangeByEntity<Device>().DataChanged += new EntityListChangeHandler(Devices_DataChanged);
            }
            this.dataModel = data;

            if (this.isFirst)
            {
                Initialize(methods);
            }

            if (Convert.ToBoolean(methods & DiscoveryMethod.Onvif))
            {
                // Only when ONVIF is offered does defaultMethod preset the toggle; setting Checked
                // can raise chkOnvif_CheckedChanged, which refills the list.
                this.chkOnvif.Checked = defaultMethod == DiscoveryMethod.Onvif;
            }
            this.lueDSITypes.Visible = false;

            this.isFirst = false;

            // The manufacturer column is shown only when the system allows new models on
            // discovery.
            this.colManufacturer.Visible = this.dataModel.SystemSettings.General_SupportNewModelOnDiscovery;

            // A copy is taken, so later changes to the setting's dictionary do not reach this page
            // until LoadData runs again.
            this.dicDiscoverManufacturers = new Dictionary<string, int>(this.dataModel.SystemSettings.General_Win4netDiscoveryManufacturers);
        }
        /// <summary>
        /// A second call while running returns early, so only one DoDiscoveryProc loop is queued.
        /// </summary>
        public void Start()
        {
            if (isDiscoveryStarted) return;

            this.threadPool.Start();
            isDiscoveryStarted = true;
            this.threadPool.QueueUserWorkItem(new WaitCallback(DoDiscoveryProc));
        }
        public void Stop()
        {
            if (!isDiscoveryStarted) return;

            // The flag is cleared before the event is set, so the woken worker exits its loop
            // instead of starting another pass.
            isDiscoveryStarted = false;
            this.discoveryEvent.Set();
            this.threadPool.Stop();
        }
        public void RemoveFoundDevices(List<NetworkDeviceInformation> devices)
        {
            foreach (NetworkDeviceInformation device in devices)
            {
                RemoveFoundDevice(device.IPAddress);
            }
        }
        public void RemoveFoundDevice(NetworkDeviceInformation device)
        {
            RemoveFoundDevice(device.IPAddress);
        }
        /// <summary>
        /// Asks both finders to drop the address; foundDevices itself changes only when a finder
        /// then raises DeviceRemoved.
        /// </summary>
        public void RemoveFoundDevice(string address)
        {
            if (this.ipFinder != null) this.ipFinder.RemoveDevice(address);
            if (this.discoveryDevice != null) this.discoveryDevice.RemoveDevice(address);
        }
        /// <summary>
        /// One record per selected node, in selection order; a node whose record is not a
        /// NetworkDeviceInformation adds null.
        /// </summary>
        public List<NetworkDeviceInformation> GetSelectedDevices()
        {
            List<NetworkDeviceInformation> devices = new List<NetworkDeviceInformation>();

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.lstDiscoverredDevices.Selection)
            {
                devices.Add(this.lstDiscoverredDevices.GetDataRecordByNode(node) as NetworkDeviceInformation);
            }

            return devices;
        }
        /// <summary>
        /// Only ONVIF entries are touched; device information is fetched again only when a login
        /// name is set and no earlier fetch has succeeded.
        /// </summary>
        public void UpdateOnvifDeviceInformation(List<NetworkDeviceInformation> devices)
        {
            foreach (var device in devices)
            {
                if (device.DiscoveryMethod == DiscoveryMethod.Onvif)
                {
                    this.discoveryDevice.UpdateCapability(device);

                    if (!String.IsNullOrEmpty(device.LoginName)
                        &&
                        !device.IsSucceedGetDeviceInfo)
                    {
                        this.discoveryDevice.UpdateDeviceInformation(device);
                    }
                }
            }

        }
        #endregion

        #region IEventHandlers.
        /// <summary>
        /// Keeps the found list from offering devices already registered: deleted or updated
        /// devices have their address dropped from both finders, and additions are ignored.
        /// </summary>
        private void Devices_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            switch (e.DataChangeType)
            {
                case TypeOfDataChange.DataAdded:
                    break;
                case TypeOfDataChange.DataDeleted:
                    if (e.ChangedEntities == null) break;

                    foreach (TeldaliaBase entity in e.ChangedEntities)
                    {
                        Device device = entity as Device;
                        this.RemoveFoundDevice(device.NetAddress);
                    }
                    break;
                case TypeOfDataChange.DataUpdated:
                    if (e.UpdateChanges != null)
                    {
                        foreach (int key in e.UpdateChanges.Keys)
                        {
                            // Updates for IDs the DataModel no longer holds are skipped.
                            Device device = this.dataModel.FindEntityByID<Device>(key);
                            if (device == null) continue;

                            // An update that touches DeviceModelID leaves the found entry in place. Any
                            // other update drops the found entry at the device's address.
                            if (e.UpdateChanges[key].ContainsKey(Utilities.GetPropertyNameFromEntityField(EntityField.Device_DeviceModelID))) continue;

                            this.RemoveFoundDevice(device.NetAddress);
                        }
                    }
                    else if (e.ChangedEntities != null)
                    {
                        foreach (TeldaliaBase entity in e.ChangedEntities)
                        {
                            Device device = entity as Device;
                            this.RemoveFoundDevice(device.NetAddress);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Returns if discoveryDevice has been disposed, then re-posts itself to the UI thread with
        /// BeginInvoke so foundDevices is changed only there.
        /// </summary>
        private void discoveryDevice_DeviceAdded(object sender, OnvifDiscoveryEventArgs e)
        {
            if (this.discoveryDevice == null) return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<OnvifDiscoveryEventArgs>(discoveryDevice_DeviceAdded), new object[] { sender, e });
                return;
            }
            // ONVIF results are ignored while the list shows IPFinder results.
            if (!this.chkOnvif.Checked) return;

            this.foundDevices.Add(e.DeviceInformation);
        }
        private void discoveryDevice_DeviceRemoved(object sender, OnvifDiscoveryEventArgs e)
        {
            if (this.discoveryDevice == null) return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler<OnvifDiscoveryEventArgs>(discoveryDevice_DeviceRemoved), new object[] { sender, e });
                return;
            }
            if (!this.chkOnvif.Checked) return;

            this.foundDevices.Remove(e.DeviceInformation);
        }
        private void butDiscovery_Click(object sender, EventArgs e)
        {
            DoDiscovery();
        }
        /// <summary>
        /// Only a double-click that lands on a cell of a node raises NodeDoubleClicked; clicks on
        /// headers or empty space do nothing.
        /// </summary>
        private void lstDiscoverredDevices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo hitInfo = this.lstDiscoverredDevices.CalcHitInfo(e.Location);
            if (hitInfo.HitInfoType != HitInfoType.Cell || hitInfo.Node == null) return;

            OnNodeDoubleClicked();
        }
        protected void OnNodeDoubleClicked()
        {
            if (NodeDoubleClicked == null) return;

            NodeDoubleClicked(this, EventArgs.Empty);
        }
        #region Win4net 처리.
        /// <summary>
        /// Assigns a Manufacturer to a device found by IPFinder and adds it, or drops it when no
        /// manufacturer can be resolved.
        /// </summary>
        private void AddWin4netDiscoveryDevice(NetworkDeviceInformation foundDevice)
        {
            #region 찾은 제조사를 확인.
            // With a configured name map, the reported name must be a key; for example a map of
            // "X" to 5 with a device reporting "X" gives it manufacturer 5 and replaces its name
            // with that manufacturer's Name, while an unmapped name or missing ID drops the
            // device.
            if (dicDiscoverManufacturers.Count > 0)
            {
                if (foundDevice.ManufacturerName == null || !dicDiscoverManufacturers.ContainsKey(foundDevice.ManufacturerName)) return;

                Manufacturer mfg = dataModel.Manufacturers.FindByID(dicDiscoverManufacturers[foundDevice.ManufacturerName]);
                if (mfg == null) return;

                foundDevice.Manufacturer = mfg;
                foundDevice.ManufacturerName = mfg.Name;
            }
            else if (string.IsNullOrEmpty(foundDevice.ManufacturerName))
            {
                // Value 0 is the Default entry, which gives the OEM manufacturer found in
                // Initialize; any other value is used as a manufacturer ID.
                if (Convert.ToInt32(this.lueDSITypes.EditValue) == 0)
                {
                    foundDevice.Manufacturer = this.defaultManufacturer;
                }

                else
                {
                    Manufacturer selected = dataModel.Manufacturers.FindByID(Convert.ToInt32(this.lueDSITypes.EditValue));
                    if (selected == null) return;

                    foundDevice.Manufacturer = selected;
                    foundDevice.ManufacturerName = selected.Name;
                }
            }
            #endregion

            #region 지원할 Model인지 확인.
            // Without new-model support, the display column takes the model name from the matched
            // DeviceModel.
            if (!dataModel.SystemSettings.General_SupportNewModelOnDiscovery && foundDevice.DeviceModel != null)
            {
                foundDevice.DeviceModelName = foundDevice.DeviceModel.ModelName;
            }
            #endregion

            this.foundDevices.Add(foundDevice);
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so the finder's thread waits until the UI thread
        /// has handled the device.
        /// </summary>
        private void ipFinder_DeviceDetected(object sender, FindDeviceEventArgs e)
        {
            MethodInvoker mi = null;
            if (this.InvokeRequired)
            {
                if (mi == null) { mi = delegate { ipFinder_DeviceDetected(sender, e); }; }
                this.Invoke(mi);
                return;
            }
            if (this.chkOnvif.Checked) return;
            // 선택된 Manufacturer만 허용하는지 검사.
            if (Convert.ToInt32(this.lueDSITypes.EditValue) != 0)
            {
                // The selected entry's Tag holds its hardware type list; a device whose
                // DSIDeviceType is not in it is skipped.
                List<ushort> availableTypes = (List<ushort>)((GenericListItem)this.lueDSITypes.GetSelectedDataRow()).Tag;

                if (!availableTypes.Contains((ushort)e.FoundDevice.DSIDeviceType)) return;
            }

            AddWin4netDiscoveryDevice(e.FoundDevice);
        }
        private void ipFinder_DeviceRemoved(object sender, FindDeviceEventArgs e)
        {
            MethodInvoker mi = null;
            if (this.InvokeRequired)
            {
                if (mi == null) { mi = delegate { ipFinder_DeviceRemoved(sender, e); }; }
                this.Invoke(mi);
                return;
            }
            if (this.chkOnvif.Checked) return;

            this.foundDevices.Remove(e.FoundDevice);
        }
        #endregion Win4net 처리.

        /// <summary>
        /// Switching finders restyles the toggle, rebuilds the list from the chosen finder's cache
        /// and asks for an immediate pass.
        /// </summary>
        private void chkOnvif_CheckedChanged(object sender, EventArgs e)
        {
            Font oldFont = this.onvifFont;
            if (this.chkOnvif.Checked)
            {
                // The new font is assigned before the old one is disposed, so the control never
                // holds a disposed font.
                this.chkOnvif.Font = this.onvifFont = new Font(this.chkOnvif.Font.FontFamily, this.chkOnvif.Font.Size, FontStyle.Bold);
                // Index 1 of imageCollection1 marks the checked state; -1 shows no image.
                this.chkOnvif.ImageIndex = 1;
            }
            else
            {
                this.chkOnvif.Font = this.onvifFont = new Font(this.chkOnvif.Font.FontFamily, this.chkOnvif.Font.Size, FontStyle.Regular);
                this.chkOnvif.ImageIndex = -1;
            }
            if (oldFont != null) oldFont.Dispose();

            this.lueDSITypes.Visible = false;

            this.foundDevices.Clear();

            if (this.chkOnvif.Checked)
            {
                this.foundDevices.AddRange(discoveryDevice.GetFoundDevices());
            }
            else
            {
                // Cached IPFinder devices go through AddWin4netDiscoveryDevice so the manufacturer
                // mapping applies, but the hardware type filter in ipFinder_DeviceDetected does
                // not.
                foreach (NetworkDeviceInformation device in ipFinder.GetFoundDevices())
                {
                    AddWin4netDiscoveryDevice(device);
                }
            }

            DoDiscovery();
        }
        /// <summary>
        /// Changing the type filter stops the worker, clears the page's list and the finder's
        /// cache, loads the selected entry's types into SearchTypes and starts again, so earlier
        /// results from other types do not linger.
        /// </summary>
        private void lueDSITypes_EditValueChanged(object sender, EventArgs e)
        {
            Stop();

            this.foundDevices.Clear();
            ipFinder.ClearFoundDevices();
            ipFinder.SearchTypes.Clear();

            List<ushort> availableType = ((GenericListItem)this.lueDSITypes.GetSelectedDataRow()).Tag as List<ushort>;
            ipFinder.SearchTypes.AddRange(availableType);

            this.Start();
        }
        #endregion
    }
}
