/*
 * Wraps a native device-discovery library that is loaded at runtime and keeps the devices it
 * reports, keyed by IP address. The constructor loads the library, creates a native instance,
 * gives it the reference directory, reads the supported hardware types, loads an optional
 * model-rename map and starts a worker pool. SearchDevice sets the type filter and starts a native
 * search with a callback. When the callback gets 1 it raises completion; any other value reads new
 * native entries by index. Those entries are filtered, Win4net types are enriched on the pool,
 * matched against the data store and stored, and DeviceDetected is raised. The isCompleted flag,
 * guarded by completeLocker, lets only the first of the completion callback or Stop raise
 * SearchCompleteEvent for a search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

using System.Net;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Common.IPFinder
{
    /// <summary>
    /// Relies on the inherited Load, GetProcAddress, directoryPath, releaseFileName, debugFileName
    /// and Dispose from DynamicLibraryLoader to find and bind the native exports.
    /// </summary>
    public class IPFinder : DynamicLibraryLoader
    {
        #region Event Part

        public event EventHandler SearchStarted;
        /// <summary>
        /// Returns without raising when no handler is attached; each of the four raise helpers in
        /// this region uses the same null check.
        /// </summary>
        private void OnSearchStarted()
        {
            if (SearchStarted == null) return;

            SearchStarted(this, EventArgs.Empty);
        }

        public event EventHandler SearchCompleteEvent;
        private void OnSearchCompleteEvent()
        {
            if (SearchCompleteEvent == null) return;

            SearchCompleteEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised by AddFoundDevice after the entry is stored and outside the lock, on whichever
        /// thread calls it, including threadPool workers for Win4net types.
        /// </summary>
        public event FindDeviceEventHandler DeviceDetected;
        private void OnDeviceDetected(FindDeviceEventArgs e)
        {
            if (DeviceDetected == null) return;

            DeviceDetected(this, e);
        }

        /// <summary>
        /// Raised by RemoveDevice only when an entry was actually removed, after the lock is
        /// released.
        /// </summary>
        public event FindDeviceEventHandler DeviceRemoved;
        private void OnDeviceRemoved(FindDeviceEventArgs e)
        {
            if (DeviceRemoved == null) return;

            DeviceRemoved(this, e);
        }

        #endregion

        #region Structures & Delegate Definition

        /// <summary>
        /// Signature of the callback whose pointer is passed to IFDStartSearch;
        /// CompletionProc_Callback treats 1 as completion and any other value as a request to read
        /// new entries.
        /// </summary>
        public delegate void CallbackFoundedDevices(int arg);

        /// <summary>
        /// Marshalled inline in SERVER_INFO; each byte array occupies exactly its SizeConst bytes
        /// of the native layout.
        /// </summary>
        public struct DDNS
        {
            public bool bUse;
            public int service;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] login;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] passwd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] hostname;
        }

        /// <summary>
        /// Text fields arrive as fixed-size byte arrays; hname is decoded through
        /// SERVER_INFO.DeviceName.
        /// </summary>
        public struct NETCONF
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public byte[] hname;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ipmode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] pppoeid;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] pppoepasswd;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] ipaddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] netmask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] macaddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] gwaddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] dns1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] dns2;
        }

        /// <summary>
        /// Six 16-bit port numbers laid out in this order inside SERVER_INFO.
        /// </summary>
        public struct PORT2
        {
            public ushort wCmd_Port;
            public ushort wLive_Port;
            public ushort wAudio_Port;
            public ushort wUp_Port;
            public ushort wWeb_Port;
            public ushort wRec_Port;
        }

        /// <summary>
        /// Values are 16 bits wide, the same width as the ushort arrays exchanged with the native
        /// library.
        /// </summary>
        public enum HardwareTypes : ushort
        {
            NETSAFE = 0x0002,     // Axis 2120 (ETRAX 100LX) Camera. 자체 개발 서버.
            VIDEOSERVER = 0x0007, // Panasonic BB-HCM326
            LEGACY = 0x1023,      // 4131, Win4Net Server.
            ASTEL = 0x0010,       // Vision Technologies
            STL = 0x1008,         // Honeywell HRDR-4 Digital Video Recorder.
            ONVIF = 0x1014,       // ONVIF based camera
            HONEYWELL = 0x000A,   // Honeywell
            IQEYE = 0x0014,       // Iqeye
            OPENEYE = 0x100E,     // OpenEye Win4Net
            DYNACOLOR = 0x1021,   // Dynacolor
            HDZ = 0x1031,         // HDZ
            VISION360 = 0x100C,   // Vision360
            CELLINX = 0x0016,     // Cellinx
            PANASONIC = 0x000C,   // Panasonic Camera.
            TRUEN = 0x001C,       // TrueN B1010
            SANYO = 0x0019,       // Sanyo Camera.
            IKWB = 0x0004,        // IKWB
            IKWD = 0x1007,        // IKWD
            SCALLOP = 0x1030,     // Scallop
            GANZ = 0x0017,        // GANZ-Web
            UDP = 0x0022,
            YOUNGKOOKELECTRONIC = 0x1016, // YoungKook Electronic
            BASLER = 0x1013,      // Basler
            AXIS = 0x0005,        // Axis 205 camera.
            SONY = 0x000B,        // SONY
            ARECONTVISION = 0x000F, // ARECONT VISION
            HITRON_SDK = 0x1050,   // HITRON ELECTRONICS
            STW = 0x1010,         // SpeedTalk Wisenet, Samsung
            RAYSHARP = 0x1090      // RAYSHARP
        }

        // IPFinder의 타입.
        public const int UnknownDeviceType = 0x000000;
        /// <summary>
        /// Both unknown markers are zero.
        /// </summary>
        public const int UnknownDeviceModel = 0x000000;

        #endregion

        #region Member variables

        /// <summary>
        /// Optional; when null, AddFoundDevice skips all manufacturer and model matching and
        /// UpdateFoundDevices skips the check for addresses already stored as a Device.
        /// </summary>
        private IDataStore dataStore;

        /// <summary>
        /// Set true only by Stop and reset to false by SearchDevice.
        /// </summary>
        private bool isCancelled;
        /// <summary>
        /// When true, the found list survives between searches, a re-seen address only gets its
        /// timestamp refreshed, and entries older than timeoutSeconds are removed on each update.
        /// </summary>
        private bool bufferingMode;

        /// <summary>
        /// Filled once in the constructor after the native instance exists; left unset when loading
        /// or creation fails.
        /// </summary>
        private ushort[] hardwareTypes;
        /// <summary>
        /// Static, so the first instance with a native handle fills it and every later instance
        /// reuses the cached array without calling the library.
        /// </summary>
        private static ushort[] win4netTypes;
        /// <summary>
        /// Static cache filled the same way as win4netTypes.
        /// </summary>
        private static ushort[] recorderTypes;

        #endregion

        #region Constructor, Destructor etc

        /// <summary>
        /// An empty file path makes the library directory that of the executing assembly.
        /// </summary>
        public IPFinder(string basePath)
            : this(string.Empty, basePath)
        {
        }

        /// <summary>
        /// A non-empty filePath supplies both the directory and the debug file name; basePath is
        /// handed to the native instance as its reference directory.
        /// </summary>
        public IPFinder(string filePath, string basePath)
        {
            releaseFileName = "IPFinder.dll";
            // Only the directory part of filePath is kept for loading; its file name goes to
            // debugFileName.
            if (string.IsNullOrEmpty(filePath))
            {
                directoryPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            }
            else
            {
                directoryPath = System.IO.Path.GetDirectoryName(filePath);
                debugFileName = System.IO.Path.GetFileName(filePath);
            }
            releaseFileName = "IPFinder.dll";

            // If loading fails, or the native instance cannot be created, the constructor returns
            // with a zero handle. Search, Stop and Dispose check the handle and do nothing, and the
            // type lists are empty.
            if (!Load())
            {
                LogWriter.ErrorWrite("Can't load library. the library path is {0}.", releaseFileName);
                return;
            }

            // Resolves the export through GetProcAddress and calls it; a zero result leaves the
            // object without a handle.
            ptrHandle = IFDCreate();
            if (ptrHandle == IntPtr.Zero)
            {
                LogWriter.ErrorWrite("Error raised when create IPFinder instance.");
                return;
            }

            // Holding the delegate in a field keeps it reachable by the garbage collector while
            // the native side holds the pointer made from it in SearchDevice.
            callbackProc = CompletionProc_Callback;
            IFDSetReferenceDirectory(Handle, basePath);

            // Needs the handle, so it must stay after IFDCreate.
            hardwareTypes = GetSupportedHWTypes();
            // DW Model name 설정.
            dwModelName.Clear();
            // The map is read before the worker pool starts, so worker items see it already
            // filled.
            if (System.IO.File.Exists(System.IO.Path.Combine(GlobalProperties.StartupFolder, "DWModel.xml")))
            {
                FillDWModelName();
            }

            // Reached only when the native instance exists; the early returns above leave the pool
            // unstarted.
            threadPool.Start();
        }

        #endregion

        #region Properties

        /// <summary>
        /// True before the first search and after completion or Stop; false while a search is
        /// running.
        /// </summary>
        public bool IsFinished
        {
            get { return isCompleted; }
        }

        public bool IsCancelled
        {
            get { return isCancelled; }
        }

        public bool BufferingMode
        {
            get { return bufferingMode; }
            set { bufferingMode = value; }
        }

        public IDataStore DataStore
        {
            get { return dataStore; }
            set { dataStore = value; }
        }

        /// <summary>
        /// Checks StartupFolder, which need not be the directory the constructor loads from.
        /// </summary>
        public static bool IsAvailable
        {
            get { return System.IO.File.Exists(System.IO.Path.Combine(GlobalProperties.StartupFolder, "IPFinder.dll")); }
        }

        /// <summary>
        /// Returns the live list; types added here narrow both the native search filter and
        /// IsHWTypeSupported, and an empty list means every supported type.
        /// </summary>
        public List<ushort> SearchTypes
        {
            get { return searchTypes; }
        }
        #endregion

        #region Member Variables
        private IntPtr ptrHandle = IntPtr.Zero;
        private object completeLocker = new object();
        /// <summary>
        /// Starts true so the first SearchDevice call can claim the search.
        /// </summary>
        private bool isCompleted = true;
        // 찾은 목록.
        private Dictionary<string, NetworkDeviceInformation> foundDevices = new Dictionary<string, NetworkDeviceInformation>();
        private List<ushort> searchTypes = new List<ushort>();
        /// <summary>
        /// A buffered device updated at t=0 and checked at t=301 s exceeds 300 s and is removed; at
        /// t=300 s it is kept.
        /// </summary>
        private int timeoutSeconds = 300; // 5 minute(*60).
        /// <summary>
        /// Index in the native result list up to which entries have been read; SearchDevice resets
        /// it to 0, and each update reads only indices from here to the current size.
        /// </summary>
        private int thisTimeAddedCount = 0;

        // Call back procedure pointer.
        private CallbackFoundedDevices callbackProc;
        /// <summary>
        /// Filled by FillDWModelName; when an old name appears twice, the first pair read is kept.
        /// </summary>
        private Dictionary<string, string> dwModelName = new Dictionary<string, string>(); // Key: Old Model name, Value: New Model name.
        /// <summary>
        /// Runs UpdateSpecificationProc for Win4net types away from the thread that runs
        /// UpdateFoundDevices.
        /// </summary>
        SimpleThreadPool threadPool = new SimpleThreadPool("IPFinderWorker", 0);
        /// <summary>
        /// Shared by all worker items and disposed in Dispose.
        /// </summary>
        SysInfoReader sysInfoReader = new SysInfoReader();
        #endregion

        #region Overrides
        protected IntPtr Handle
        {
            get { return ptrHandle; }
        }

        /// <summary>
        /// Every public native operation checks this before calling into the library.
        /// </summary>
        protected bool IsHandleCreated
        {
            get { return ptrHandle != IntPtr.Zero; }
        }
        #endregion

        #region Core
        /// <summary>
        /// A failed native size query counts as zero, so the update loop reads nothing.
        /// </summary>
        private int GetFoundDeviceCount()
        {
            int size = 0;
            if (!IFDGetSize(Handle, ref size)) return 0;
            return size;
        }

        private bool GetServerInfoIndex(int index, ref SERVER_INFO serverInfo)
        {
            return IFDGetServerInfoIndex(Handle, index, ref serverInfo);
        }

        /// <summary>
        /// Reads only entries appended since the last call. If the native list had 3 entries before
        /// and has 5 now, indices 3 and 4 are read and the counter becomes 5; an index whose read
        /// fails is never retried.
        /// </summary>
        private void UpdateFoundDevices()
        {
            DateTime now = DateTime.Now;
            int deviceCount = GetFoundDeviceCount();
            
            for (int index = thisTimeAddedCount; index < deviceCount; index++)
            {
                SERVER_INFO serverInfo = default(SERVER_INFO);
                if (GetServerInfoIndex(index, ref serverInfo))
                {
                    // 같은 주소가 이미 Database에 등록이 되있다면, 추가하지 않는다.
                    if (dataStore != null)
                    {
                        // The lookup compares the Device NetAddress property against the decoded
                        // address string.
                        Device device = dataStore.FindEntity<Device>(Utilities.GetPropertyNameFromEntityField(EntityField.Device_NetAddress), serverInfo.NetAddress);
                        if (device != null) continue;
                    }

                    // 지원하는 하드웨어 타입인지 검증하여야 한다.
                    if (IsHWTypeSupported(serverInfo.Version2.dwKernel))
                    {
                        // In buffering mode a known address gets a new timestamp and is neither
                        // rebuilt nor re-announced through DeviceDetected.
                        if (bufferingMode)
                        {
                            NetworkDeviceInformation deviceInfo = FindDeviceInformation(serverInfo.NetAddress);
                            if (deviceInfo != null)
                            {
                                deviceInfo.DateTimeUpdated = now;
                                continue;
                            }
                        }

                        // Win4net entries are added later by a worker, so their DeviceDetected may
                        // arrive after this method has returned; other types are added at once.
                        if (IsWin4netDevice(serverInfo.Version2.dwKernel))
                        {
                            threadPool.QueueUserWorkItem(UpdateSpecificationProc, serverInfo, serverInfo.NetAddress, 0);
                        }
                        else
                        {
                            // 이미 등록이 되어있다면, 갱신한다.
                            AddFoundDevice(new NetworkDeviceInformation(DiscoveryMethod.IPFinder, serverInfo));
                        }
                    }
                }
            }

            // Stale removal runs on every update, not only at completion.
            if (bufferingMode)
            {
                foreach (NetworkDeviceInformation deviceInfo in GetInvalidDevices())
                {
                    RemoveDevice(deviceInfo);
                }
            }

            // Uses the size read at the start, so entries appended while the loop ran are picked
            // up on the next call.
            thisTimeAddedCount = deviceCount;
        }

        /// <summary>
        /// Worker item: decodes the queued SERVER_INFO, fills in details over the network, then
        /// stores and announces the device.
        /// </summary>
        void UpdateSpecificationProc(object objState)
        {
            SERVER_INFO serverInfo = (SERVER_INFO)objState;
            NetworkDeviceInformation deviceInfo = new NetworkDeviceInformation(DiscoveryMethod.IPFinder, serverInfo);
            UpdateSpecificationCore(deviceInfo);
            AddFoundDevice(deviceInfo);
        }

        /// <summary>
        /// For each ModelName element, reads the text of the next Old and New elements as one
        /// rename pair.
        /// </summary>
        private void FillDWModelName()
        {
            // The file is read from StartupFolder, where the constructor checks for it.
            using (XmlTextReader reader = new XmlTextReader(System.IO.Path.Combine(GlobalProperties.StartupFolder, "DWModel.xml")))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "ModelName")
                    {
                        reader.ReadToFollowing("Old");
                        string oldModel = reader.ReadElementString("Old");
                        reader.ReadToFollowing("New");
                        string newModel = reader.ReadElementString("New");
                        if (!dwModelName.ContainsKey(oldModel))
                        {
                            dwModelName.Add(oldModel, newModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overlays the reply from sysInfoReader onto info, then applies the recorder rules, which
        /// run even when the reader returned nothing.
        /// </summary>
        private void UpdateSpecificationCore(NetworkDeviceInformation info)
        {
            // WebSysinfo2 데이터 파싱.
            SysInfoData sysInfo = sysInfoReader.Read(info.IPAddress, info.WebPort);
            // When the reader returns SysInfoData.Empty, none of the fields in this block change.
            if (sysInfo != SysInfoData.Empty)
            {
                info.ManufacturerName = sysInfo.Manufacturer;
                if (!string.IsNullOrEmpty(sysInfo.ModelName))
                {
                    info.DeviceModelName = sysInfo.ModelName;
                    info.DeviceName = sysInfo.ModelName;
                }

                if (sysInfo.CommandPort > 0)
                {
                    info.CommandPort = sysInfo.CommandPort;
                }

                // VideoCount gates all five counts together, so a reply with zero video keeps the
                // counts that came from SERVER_INFO.
                if (sysInfo.VideoCount > 0)
                {
                    info.MaxAudioInCount    = sysInfo.AudioInCount;
                    info.MaxCameraCount     = sysInfo.VideoCount;
                    info.MaxRelayCount      = sysInfo.RelayCount;
                    info.MaxSensorCount     = sysInfo.SensorCount;
                    info.MaxAudioOutCount   = sysInfo.AudioOutCount;
                }

                if (sysInfo.SupportPtz != null)
                {
                    info.IsSupportingPTZ = sysInfo.SupportPtz.Value;
                }

                // Copied whenever a reply exists, even when the reply reports no clip backup.
                info.IsSupportClipBackup = sysInfo.SupportClipBackup;
                info.ClipBackupPort = sysInfo.ClipBackupPort;

                // 버전이 있다면, Health Check데이터를 셋팅.
                if (sysInfo.Version > 0)
                {
                    info.IsSupportHealthCheck = sysInfo.SupportHealthCheck;
                    info.HealthCheckPort = sysInfo.HealthCheckPort;
                }
                // 버전이 없지만 녹화 장치라면, Command Port에서 지원하도록 변경.
                else if (IsWin4netDevice((uint)sysInfo.DSIDeviceType) && IsRecorderDevice((uint)sysInfo.DSIDeviceType))
                {
                    info.IsSupportHealthCheck = true;
                    info.HealthCheckPort = 2005;
                }
            }

            // A recorder reporting one camera ends with 16 cameras, audio inputs, relays and
            // sensors, while MaxAudioOutCount keeps its value.
            if (IsRecorderDevice((uint)info.DSIDeviceType))
            {
                info.IsSupportHealthCheck = true;
                info.HealthCheckPort = info.CommandPort;

                if (info.MaxCameraCount <= 1)
                {
                    info.MaxCameraCount = 16;
                    info.MaxAudioInCount = 16;
                    info.MaxRelayCount = 16;
                    info.MaxSensorCount = 16;
                }
            }
        }
        #endregion

        /// <summary>
        /// Exact, case-sensitive match on the address string used as the dictionary key.
        /// </summary>
        private NetworkDeviceInformation FindDeviceInformation(string ip)
        {
            lock (foundDevices)
            {
                return foundDevices.ContainsKey(ip) ? foundDevices[ip] : null;
            }
        }

        /// <summary>
        /// Resolves manufacturer, model and default login from the data store, stores the entry by
        /// IP address, then raises DeviceDetected. The lock also serialises callers from the
        /// callback and the worker pool.
        /// </summary>
        private void AddFoundDevice(NetworkDeviceInformation deviceInfo)
        {
            lock (foundDevices)
            {
                if (dataStore != null)
                {
                    // Fetched once and used by both the name-based match and the DSI-type
                    // fallback.
                    SortedBindingList<NetworkDeviceModel> networkDeviceModels = dataStore.GetEntityList<NetworkDeviceModel>();

                    // The name-based match runs only when a manufacturer name is known; the first
                    // case-insensitive match replaces the name with the stored spelling.
                    if (!string.IsNullOrEmpty(deviceInfo.ManufacturerName))
                    {
                        foreach (Manufacturer m in dataStore.GetEntityList<Manufacturer>())
                        {
                            if (string.Equals(m.Name, deviceInfo.ManufacturerName, StringComparison.OrdinalIgnoreCase))
                            {
                                deviceInfo.Manufacturer = m;
                                deviceInfo.ManufacturerName = m.Name;
                                break;
                            }
                        }

                        foreach (DeviceModel model in dataStore.GetEntityList<DeviceModel>())
                        {
                            if (string.Equals(model.ModelName, deviceInfo.DeviceModelName, StringComparison.OrdinalIgnoreCase))
                            {
                                // When a manufacturer was resolved, models of other manufacturers
                                // with the same name are skipped; when none was resolved, the
                                // first model with that name from any manufacturer is taken.
                                if (deviceInfo.Manufacturer != null && deviceInfo.Manufacturer.ID != model.ManufacturerID) continue;
                                NetworkDeviceModel networkModel = networkDeviceModels.Find(EntityField.NetworkDeviceModel_DeviceModelID, model.ID);
                                deviceInfo.DeviceModel = model;
                                deviceInfo.DeviceModelName = model.ModelName;
                                if (networkModel != null)
                                {
                                    deviceInfo.LoginName = networkModel.DefaultLoginName;
                                    deviceInfo.LoginPassword = networkModel.DefaultPassword;
                                }
                                break;
                            }
                        }
                    }

                    string modelName = string.Empty;
                    // Fallback when no model was matched by name: match by DSI device type and
                    // model IDs instead.
                    if (deviceInfo.DeviceModel == null)
                    {
                        if (string.IsNullOrEmpty(deviceInfo.DeviceModelName)) deviceInfo.DeviceModelName = deviceInfo.DeviceName;
                        // If DeviceName is an old name in the rename map, both DeviceModelName and
                        // DeviceName become the new name.
                        if (dwModelName.Count > 0 && dwModelName.ContainsKey(deviceInfo.DeviceName))
                        {
                            deviceInfo.DeviceModelName = dwModelName[deviceInfo.DeviceName];
                            deviceInfo.DeviceName = deviceInfo.DeviceModelName;
                        }

                        // Every network model with the same DSI type overwrites the default login,
                        // so the last match wins unless an exact name match stops the loop;
                        // modelName keeps the first match's model name.
                        foreach (NetworkDeviceModel ndModel in networkDeviceModels)
                        {
                            if (ndModel.DSIDeviceTypeID == deviceInfo.DSIDeviceType)
                            {
                                deviceInfo.LoginName = ndModel.DefaultLoginName;
                                deviceInfo.LoginPassword = ndModel.DefaultPassword;
                                if (string.IsNullOrEmpty(modelName)) modelName = ndModel.DeviceModel.ModelName;

                                if (ndModel.DSIDeviceModelID == deviceInfo.DSIDeviceModel)
                                {
                                    // An exact name match fixes model and manufacturer and stops;
                                    // otherwise the model is taken but scanning continues, so a
                                    // later ID match can replace it, and the manufacturer is only
                                    // set when still missing.
                                    if (string.Equals(deviceInfo.DeviceName, ndModel.DeviceModel.ModelName, StringComparison.OrdinalIgnoreCase))
                                    {
                                        deviceInfo.DeviceModel = ndModel.DeviceModel;
                                        deviceInfo.Manufacturer = ndModel.DeviceModel.Manufacturer;
                                        break;
                                    }
                                    else
                                    {
                                        deviceInfo.DeviceModel = ndModel.DeviceModel;

                                        if (deviceInfo.Manufacturer == null)
                                        {
                                            deviceInfo.Manufacturer = ndModel.DeviceModel.Manufacturer;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Reached with an empty name only when DeviceName was also empty; the first
                    // type match's model name is then used.
                    if (string.IsNullOrEmpty(deviceInfo.DeviceModelName))
                    {
                        deviceInfo.DeviceModelName = modelName;
                    }
                }
                // The indexer replaces any earlier entry for the same address instead of throwing
                // on a duplicate key.
                foundDevices[deviceInfo.IPAddress] = deviceInfo;
            }
            // Raised for both new and replaced entries.
            OnDeviceDetected(new FindDeviceEventArgs(deviceInfo));
        }

        /// <summary>
        /// Returns a separate list so the caller can remove entries without changing the dictionary
        /// while it is being enumerated; only an age strictly above timeoutSeconds counts.
        /// </summary>
        private List<NetworkDeviceInformation> GetInvalidDevices()
        {
            DateTime now = DateTime.Now;
            List<NetworkDeviceInformation> list = new List<NetworkDeviceInformation>();
            lock (foundDevices)
            {
                foreach (NetworkDeviceInformation deviceInfo in foundDevices.Values)
                {
                    if (now - deviceInfo.DateTimeUpdated <= TimeSpan.FromSeconds(timeoutSeconds)) continue;
                    list.Add(deviceInfo);
                }
            }
            return list;
        }

        /// <summary>
        /// searchTypes is checked when it has entries. With an empty searchTypes, the library's
        /// full supported list is checked, matching the types the search itself covers.
        /// </summary>
        protected bool IsHWTypeSupported(uint hwType)
        {
            // The ushort values are widened to uint, so a kernel type above 65535 never matches.
            ushort[] types = searchTypes.Count > 0 ? searchTypes.ToArray() : hardwareTypes;
            foreach (ushort type in types)
            {
                if (type == hwType) return true;
            }
            return false;
        }

        /// <summary>
        /// Two-step query: the first call passes a zero pointer to learn the count, the second
        /// fills an array of that size. Both delegates resolve the same export,
        /// IFDGetSupportedHWType.
        /// </summary>
        protected ushort[] GetSupportedHWTypes()
        {
            int count = 0;
            IFDGetHWTypeCount(Handle, IntPtr.Zero, out count);
            ushort[] hardwareTypes = new ushort[count];
            IFDGetSupportedHWType(Handle, hardwareTypes, ref count);
            return hardwareTypes;
        }

        protected ushort[] GetWin4netHWTypes()
        {
            if (win4netTypes != null) return win4netTypes;
            // Without the native finder (its library not loaded) no type is known, and nothing is
            // kept.
            if (!IsHandleCreated) return new ushort[0];
            // Called first with a null array and size 0 to get the count, then again with an array
            // of that length.
            int count = IFDGetWin4netHWTypes(Handle, null, 0);
            win4netTypes = new ushort[count];
            IFDGetWin4netHWTypes(Handle, win4netTypes, count);

            return win4netTypes;
        }

        protected ushort[] GetRecorderHWTypes()
        {
            // Same cached two-step query as GetWin4netHWTypes, for recorder types.
            if (recorderTypes != null) return recorderTypes;
            if (!IsHandleCreated) return new ushort[0];
            int count = IFDGetRecorderHWTypes(Handle, null, 0);
            recorderTypes = new ushort[count];
            IFDGetRecorderHWTypes(Handle, recorderTypes, count);

            return recorderTypes;
        }

        /// <summary>
        /// The completion call does not read the native list; entries are read on other callback
        /// values or in Stop. The lock makes completion raise at most once per search when Stop
        /// runs at the same time.
        /// </summary>
        protected void CompletionProc_Callback(int arg)
        {
            if (arg == 1)
            {
                lock (completeLocker)
                {
                    if (isCompleted) return;
                    isCompleted = true;
                }
                OnSearchCompleteEvent();
                return;
            }
            // 업데이트.

            UpdateFoundDevices();
        }

        #region IPFinder Functions

        /// <summary>
        /// Win4net을 지원하는 장치를 읽어온다.
        /// </summary>
        /// <returns>Win4net을 지원하는 목록</returns>
        public List<ushort> GetWin4netDevices()
        {
            // Copies the cached static array so callers cannot change it.
            List<ushort> result = new List<ushort>();
            foreach (ushort item in GetWin4netHWTypes())
            {
                result.Add(item);
            }
            return result;
        }

        public bool IsWin4netDevice(uint deviceType)
        {
            foreach (ushort item in GetWin4netHWTypes())
            {
                if (item == deviceType) return true;
            }

            return false;
        }

        /// <summary>
        /// Builds and disposes a full instance for each call: it loads the library, creates a
        /// native instance and starts a pool. The static cache survives disposal.
        /// </summary>
        public static bool IsWin4netDevice(string basePath, int deviceType)
        {
            using (IPFinder finder = new IPFinder(basePath))
            {
                return finder.IsWin4netDevice((uint)deviceType);
            }
        }

        /// <summary>
        /// Linear scan of the cached recorder types; the types are empty when no native handle
        /// exists.
        /// </summary>
        public bool IsRecorderDevice(uint deviceType)
        {
            foreach (ushort item in GetRecorderHWTypes())
            {
                if (item == deviceType) return true;
            }

            return false;
        }


        public static bool IsRecorderDevice(string basePath, int deviceType)
        {
            using (IPFinder finder = new IPFinder(basePath))
            {
                return finder.IsRecorderDevice((uint)deviceType);
            }
        }

        /// <summary>
        /// Returns false without a handle or while a search is running; otherwise claims the
        /// search, resets state, sets the native filter, raises SearchStarted and returns the
        /// native start result.
        /// </summary>
        public bool SearchDevice(int timeOut)
        {
            if (!IsHandleCreated) return false;

            lock (completeLocker)
            {
                if (!isCompleted) return false;
                isCompleted = false;
            }
            isCancelled = false;
            if (!bufferingMode)
            {
                // 검색 시작 시 해당 목록을 Clear 한다.
                lock (foundDevices) foundDevices.Clear();
            }

            // Without buffering, the whole native list is re-read from index 0; with buffering,
            // addresses seen again only refresh their timestamp.
            thisTimeAddedCount = 0;

            // 셋팅한 목록으로 IP 검색.
            if (searchTypes.Count > 0)
            {
                // Both delegates resolve the same export, IFDSetFindHWType, so both branches call
                // one native function and differ only in the array passed.
                IFDSetFindHWTypeBy(Handle, searchTypes.ToArray(), searchTypes.Count);
            }
            else
            {
                IFDSetFindHWType(Handle, hardwareTypes, hardwareTypes.Length);
            }
            OnSearchStarted();
            // The pointer comes from the callbackProc field, so the delegate stays alive for the
            // whole search.
            return IFDStartSearch(Handle, timeOut, Marshal.GetFunctionPointerForDelegate(callbackProc));
        }

        /// <summary>
        /// Claims completion first, so a completion callback arriving later returns early. It then
        /// stops the native search, reads any remaining entries and raises SearchCompleteEvent
        /// itself.
        /// </summary>
        public void Stop()
        {
            if (!IsHandleCreated) return;
            lock (completeLocker)
            {
                if (isCompleted) return;
                isCompleted = true;
            }

            IFDStopSearch(Handle);
            UpdateFoundDevices();
            // Set after the final update, so DeviceDetected handlers during that update still see
            // IsCancelled as false.
            isCancelled = true;
            OnSearchCompleteEvent();
        }

        /// <summary>
        /// Runs only while a handle exists, and zeroes the handle at the end, so a second call
        /// skips straight to base.Dispose.
        /// </summary>
        public override void Dispose()
        {
            if (IsHandleCreated)
            {
                sysInfoReader.Dispose();
                threadPool.Stop();
                Stop();
                // Released only after Stop has finished reading from the native list.
                IFDRelease(Handle); // IPFinder 종료.
                dwModelName.Clear();
                ptrHandle = IntPtr.Zero;
            }
            base.Dispose();
        }
        #endregion

        /// <summary>
        /// Uses only the IP address; the event is raised with the stored entry, not with the
        /// argument.
        /// </summary>
        public void RemoveDevice(NetworkDeviceInformation deviceInfo)
        {
            RemoveDevice(deviceInfo.IPAddress);
        }

        /// <summary>
        /// Does nothing and raises no event when the address is not stored.
        /// </summary>
        public void RemoveDevice(string address)
        {
            NetworkDeviceInformation deviceInfo = null;
            lock (foundDevices)
            {
                if (!foundDevices.ContainsKey(address)) return;
                deviceInfo = foundDevices[address];
                foundDevices.Remove(address);
            }
            OnDeviceRemoved(new FindDeviceEventArgs(deviceInfo));
        }

        /// <summary>
        /// Returns a snapshot list, so later changes to the found list do not affect it.
        /// </summary>
        public List<NetworkDeviceInformation> GetFoundDevices()
        {
            List<NetworkDeviceInformation> list = new List<NetworkDeviceInformation>();
            lock (foundDevices)
            {
                list.AddRange(foundDevices.Values);
            }
            return list;
        }

        /// <summary>
        /// Clears without raising DeviceRemoved for the entries dropped.
        /// </summary>
        public void ClearFoundDevices()
        {
            lock (foundDevices) foundDevices.Clear();
        }


        #region DLL Methods
        /// <summary>
        /// Each access calls GetProcAddress and builds a new delegate; nothing is cached.
        /// </summary>
        protected IFDCreateDelegate IFDCreate
        {
            get { return (IFDCreateDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDCreate"), typeof(IFDCreateDelegate)); }
        }

        /// <summary>
        /// The fd-prefixed properties bind exports whose delegates take no instance handle; the
        /// IFD-prefixed ones take the handle first.
        /// </summary>
        protected DSStartSearchDelegate fdStartSearch
        {
            get { return (DSStartSearchDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdStartSearch"), typeof(DSStartSearchDelegate)); }
        }

        protected IFDStartSearchDelegate IFDStartSearch
        {
            get { return (IFDStartSearchDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDStartSearch"), typeof(IFDStartSearchDelegate)); }
        }

        protected DSConnectDelegate fdConnect
        {
            get { return (DSConnectDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdConnect"), typeof(DSConnectDelegate)); }
        }

        protected IFDConnectDelegate IFDConnect
        {
            get { return (IFDConnectDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDConnect"), typeof(IFDConnectDelegate)); }
        }

        protected DSReleaseDelegate fdRelease
        {
            get { return (DSReleaseDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdRelease"), typeof(DSReleaseDelegate)); }
        }

        protected IFDReleaseDelegate IFDRelease
        {
            get { return (IFDReleaseDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDRelease"), typeof(IFDReleaseDelegate)); }
        }

        protected DSGetSizeDelegate fdGetSize
        {
            get { return (DSGetSizeDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdGetSize"), typeof(DSGetSizeDelegate)); }
        }

        protected IFDGetSizeDelegate IFDGetSize
        {
            get { return (IFDGetSizeDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDGetSize"), typeof(IFDGetSizeDelegate)); }
        }

        protected DSGetServerInfoIndexDelegate fdGetServerInfoIndex
        {
            get { return (DSGetServerInfoIndexDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdGetServerInfoIndex"), typeof(DSGetServerInfoIndexDelegate)); }
        }

        protected IFDGetServerInfoIndexDelegate IFDGetServerInfoIndex
        {
            get { return (IFDGetServerInfoIndexDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDGetServerInfoIndex"), typeof(IFDGetServerInfoIndexDelegate)); }
        }

        protected DSGetAllServerInfoArrDelegate fdGetAllServerInfoArr
        {
            get { return (DSGetAllServerInfoArrDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdGetAllServerInfoArr"), typeof(DSGetAllServerInfoArrDelegate)); }
        }

        protected IFDGetAllServerInfoArrDelegate IFDGetAllServerInfoArr
        {
            get { return (IFDGetAllServerInfoArrDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDGetAllServerInfoArr"), typeof(IFDGetAllServerInfoArrDelegate)); }
        }

        protected DSStopSearchDelegate fdStopSearch
        {
            get { return (DSStopSearchDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdStopSearch"), typeof(DSStopSearchDelegate)); }
        }

        protected IFDStopSearchDelegate IFDStopSearch
        {
            get { return (IFDStopSearchDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDStopSearch"), typeof(IFDStopSearchDelegate)); }
        }

        protected DSSetReferenceDirectoryDelegate fdSetReferenceDirectory
        {
            get { return (DSSetReferenceDirectoryDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdSetReferenceDirectory"), typeof(DSSetReferenceDirectoryDelegate)); }
        }

        protected IFDSetReferenceDirectoryDelegate IFDSetReferenceDirectory
        {
            get { return (IFDSetReferenceDirectoryDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDSetReferenceDirectory"), typeof(IFDSetReferenceDirectoryDelegate)); }
        }

        protected DSGetHWTypeCountDelegate fdGetHWTypeCount
        {
            // Resolves the fdGetSupportedHWType export, the same one fdGetSupportedHWType uses.
            get { return (DSGetHWTypeCountDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdGetSupportedHWType"), typeof(DSGetHWTypeCountDelegate)); }
        }

        protected IFDGetHWTypeCountDelegate IFDGetHWTypeCount
        {
            // Resolves IFDGetSupportedHWType; GetSupportedHWTypes calls it with a zero pointer to
            // get only the count.
            get { return (IFDGetHWTypeCountDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDGetSupportedHWType"), typeof(IFDGetHWTypeCountDelegate)); }
        }

        protected DSGetSupportedHWTypeDelegate fdGetSupportedHWType
        {
            get { return (DSGetSupportedHWTypeDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdGetSupportedHWType"), typeof(DSGetSupportedHWTypeDelegate)); }
        }

        protected IFDGetSupportedHWTypeDelegate IFDGetSupportedHWType
        {
            get { return (IFDGetSupportedHWTypeDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDGetSupportedHWType"), typeof(IFDGetSupportedHWTypeDelegate)); }
        }

        protected DSSetFindHWTypeByDelegate fdSetFindHWTypeBy
        {
            // Resolves fdSetFindHWType, the same export fdSetFindHWType uses, but with a
            // HardwareTypes array delegate.
            get { return (DSSetFindHWTypeByDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdSetFindHWType"), typeof(DSSetFindHWTypeByDelegate)); }
        }

        protected IFDSetFindHWTypeByDelegate IFDSetFindHWTypeBy
        {
            get { return (IFDSetFindHWTypeByDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDSetFindHWType"), typeof(IFDSetFindHWTypeByDelegate)); }
        }

        protected DSSetFindHWTypeDelegate fdSetFindHWType
        {
            get { return (DSSetFindHWTypeDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("fdSetFindHWType"), typeof(DSSetFindHWTypeDelegate)); }
        }

        protected IFDSetFindHWTypeDelegate IFDSetFindHWType
        {
            get { return (IFDSetFindHWTypeDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDSetFindHWType"), typeof(IFDSetFindHWTypeDelegate)); }
        }

        protected IFDGetWin4netHWTypesDelegate IFDGetWin4netHWTypes
        {
            get { return (IFDGetWin4netHWTypesDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDGetWin4netHWTypes"), typeof(IFDGetWin4netHWTypesDelegate)); }
        }

        protected IFDGetRecorderHWTypesDelegate IFDGetRecorderHWTypes
        {
            get { return (IFDGetRecorderHWTypesDelegate)Marshal.GetDelegateForFunctionPointer(GetProcAddress("IFDGetRecorderHWTypes"), typeof(IFDGetRecorderHWTypesDelegate)); }
        }


        #endregion

        #region DLL Structures & Delegates
        /// <summary>
        /// Filled through a ref parameter by IFDGetServerInfoIndex, so the field order, the Pack =
        /// 1 packing and the fixed array sizes must match the native structure byte for byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SERVER_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] c_ipaddr;
            public NETCONF NetConf;
            public DDNS Ddns;
            public PORT2 Port2;
            public UPGRADE_VERSION2 Version2;
            public int nInitTZ;

            /// <summary>
            /// Used as the key of foundDevices and for the data store duplicate check.
            /// </summary>
            public string NetAddress
            {
                get { return ConvertToString(c_ipaddr); }
            }

            public string DeviceName
            {
                get { return ConvertToString(NetConf.hname); }
            }

            /// <summary>
            /// Decodes the bytes as ASCII, trims, then cuts at the first NUL. Trim does not remove
            /// '\0', so "CAM1" followed by zero bytes gives "CAM1", and "CAM1 " followed by zeros
            /// keeps the trailing space.
            /// </summary>
            private string ConvertToString(byte[] data)
            {
                string text = Encoding.ASCII.GetString(data).Trim();
                int index = text.IndexOf('\0');
                if (index < 0) return text;
                return text.Substring(0, index);
            }
        }


        /// <summary>
        /// Three 32-bit values; dwKernel is the value checked as the hardware type throughout this
        /// class.
        /// </summary>
        public struct UPGRADE_VERSION2
        {
            public uint dwKernel;
            public uint dwServer;
            public uint dwWebViewer;
        }

        /// <summary>
        /// The delegates have no UnmanagedFunctionPointer attribute, so the platform default
        /// calling convention applies when the exports are bound.
        /// </summary>
        protected delegate IntPtr IFDCreateDelegate();
        protected delegate bool IFDConnectDelegate(IntPtr handle, int timeOut, bool bOldServer, int capacity, IntPtr callback);
        protected delegate bool IFDStartSearchDelegate(IntPtr handle, int timeOut, IntPtr callback);
        protected delegate bool IFDReleaseDelegate(IntPtr handle);
        /// <summary>
        /// The native side writes the entry count into size.
        /// </summary>
        protected delegate bool IFDGetSizeDelegate(IntPtr handle, ref int size);
        protected delegate bool IFDGetServerInfoIndexDelegate(IntPtr handle, int index, ref SERVER_INFO serverInfo);
        protected delegate bool IFDStopSearchDelegate(IntPtr handle);
        protected delegate void IFDSetReferenceDirectoryDelegate(IntPtr handle, string referenceDirectory);
        protected delegate bool IFDGetAllServerInfoArrDelegate(IntPtr handle, ref SERVER_INFO[] serverInfo, ref int size);
        /// <summary>
        /// Passed a zero pointer, so only the count comes back through size.
        /// </summary>
        protected delegate void IFDGetHWTypeCountDelegate(IntPtr handle, IntPtr ptrHWTypes, out int size);
        protected delegate void IFDGetSupportedHWTypeDelegate(IntPtr handle, ushort[] HWTypes, ref int size);
        protected delegate void IFDSetFindHWTypeByDelegate(IntPtr handle, ushort[] HWTypes, int size);
        protected delegate void IFDSetFindHWTypeDelegate(IntPtr handle, ushort[] HWTypes, int size);
        /// <summary>
        /// Returns the number of types; GetWin4netHWTypes calls it with a null array and 0 to learn
        /// the count, then with an array of that length.
        /// </summary>
        protected delegate int IFDGetWin4netHWTypesDelegate(IntPtr handle, ushort[] HWTypes, int size);
        protected delegate int IFDGetRecorderHWTypesDelegate(IntPtr handle, ushort[] HWTypes, int size);

        protected delegate bool DSConnectDelegate(int timeOut, bool bOldServer, int capacity, IntPtr callback);
        protected delegate bool DSStartSearchDelegate(int timeOut, IntPtr callback);
        protected delegate bool DSReleaseDelegate();
        protected delegate bool DSGetSizeDelegate(ref int size);
        protected delegate bool DSGetServerInfoIndexDelegate(int index, ref SERVER_INFO serverInfo);
        protected delegate bool DSStopSearchDelegate();
        protected delegate void DSSetReferenceDirectoryDelegate(string referenceDirectory);
        protected delegate void DSGetHWTypeCountDelegate(IntPtr ptrHWTypes, out int size);
        protected delegate void DSGetSupportedHWTypeDelegate(ushort[] HWTypes, ref int size);
        /// <summary>
        /// HardwareTypes is ushort-based, so each element is 16 bits, like the ushort arrays of the
        /// other filter delegates.
        /// </summary>
        protected delegate void DSSetFindHWTypeByDelegate(HardwareTypes[] HWTypes, int size);
        protected delegate void DSSetFindHWTypeDelegate(ushort[] HWTypes, int size);
        protected delegate bool DSGetAllServerInfoArrDelegate(ref SERVER_INFO[] serverInfo, ref int size);
        #endregion
    }
}
