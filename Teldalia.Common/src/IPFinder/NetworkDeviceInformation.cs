using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.IPFinder
{
    /// <summary>
    /// Provides the information about a network device.
    /// This is the main class for Teldalia Device Finder.
    /// </summary>
    public class NetworkDeviceInformation : ITeldaliaTreeNode
    {
        private string deviceName = string.Empty;
        private string deviceIpAddress = string.Empty;
        private string deviceMacAddress = string.Empty;
        private int deviceCommandPort;
        private int deviceWebPort;
        private int deviceDSIDeviceType;
        private int deviceDSIDeviceModel;
        private string deviceManufacturerName = string.Empty;
        private string deviceModelName = string.Empty;
        private string alternativeId;
        private bool isSucceedGetDeviceinfo;
        private bool isSucceedCapabilities;
        private bool isSupportingPTZ;
        private bool? isSupportClipbackup;
        private int? clipBackupPort;
        private bool? isSupportHealthCheck;
        private int? healthCheckPort;


        private string loginName = string.Empty;
        private string loginPassword = string.Empty;
        private Device registeredDevice;
        private Manufacturer deviceManufacturer;
        private DeviceModel deviceModel;
        private NetworkDeviceModel specification;

        private List<string> differentValues = new List<string>();
        private DiscoveryMethod discoveryMethod;
        private DateTime dateTimeUpdated;

        /// <summary>
        /// Constructor
        /// </summary>
        public NetworkDeviceInformation()
        {
            // The Max* count properties read and write this specification, so it must exist before
            // any of them is used.
            this.specification = NetworkDeviceModel.CreateDefault();
            this.dateTimeUpdated = DateTime.Now;
            this.isSucceedGetDeviceinfo = false;
            // PTZ support is assumed until a discovery step sets it otherwise.
            this.isSupportingPTZ = true;
            this.isSucceedCapabilities = false;
        }

        /// <summary>
        /// Constructor with initial data
        /// </summary>
        /// <param name="method"></param>
        /// <param name="serverInfo"></param>
        public NetworkDeviceInformation(DiscoveryMethod method, IPFinder.SERVER_INFO serverInfo)
            : this()
        {
            this.discoveryMethod = method;
            // The SERVER_INFO fields are byte arrays; ConvertToString decodes them as ASCII and
            // cuts the text at the first NUL.
            this.deviceName = ConvertToString(serverInfo.NetConf.hname);
            this.deviceIpAddress = ConvertToString(serverInfo.c_ipaddr);
            this.deviceMacAddress = ConvertToString(serverInfo.NetConf.macaddr);
            this.deviceCommandPort = Convert.ToInt32(serverInfo.Port2.wCmd_Port);
            this.deviceWebPort = Convert.ToInt32(serverInfo.Port2.wWeb_Port);
            // Kernel and server versions become the DSI type and model IDs that
            // CompareWithRegisteredData checks against the registered model.
            this.deviceDSIDeviceType = Convert.ToInt32(serverInfo.Version2.dwKernel);
            this.deviceDSIDeviceModel = Convert.ToInt32(serverInfo.Version2.dwServer);
            this.isSupportingPTZ = true;
            this.isSucceedCapabilities = false;
        }

        #region Properties

        Guid _Guid = Guid.Empty;
        public Guid Guid
        {
            get
            {
                // The Guid is created on first read and then kept, so every instance gets its own
                // stable value without either constructor setting one.
                if (_Guid == Guid.Empty)
                {
                    _Guid = Guid.NewGuid();
                }

                return _Guid;
            }
        }
        /// <summary>
        /// The name of the device found.
        /// This is a net bios name if set.
        /// </summary>
         public string DeviceName
         {
             get { return deviceName; }
             set { deviceName = value; }
         }

         /// <summary>
         /// IP address of the device.
         /// </summary>
        public string IPAddress
         {
             get { return deviceIpAddress; }
             set { deviceIpAddress = value; }
         }

         /// <summary>
         /// Network Device's mac address.
         /// </summary>
        public string MacAddress
         {
             get { return deviceMacAddress; }
         }

         /// <summary>
         /// Network Device's communication port.
         /// </summary>
        public int CommandPort
         {
             get { return deviceCommandPort; }
             set { deviceCommandPort = value; }
         }

         /// <summary>
         /// Network Device's web service port.
         /// </summary>
        public int WebPort
         {
             get { return deviceWebPort; }
             set { deviceWebPort = value; }
         }

         /// <summary>
         /// The type id of the Network Device.
         /// It doesn't mean the correct device model it's just an identifier.
         /// </summary>
        public int DSIDeviceType
         {
             get { return deviceDSIDeviceType; }
             set { deviceDSIDeviceType = value; }
         }

         /// <summary>
         /// The device model id of the Network Device.
         /// It doesn't mean the correct device model it's just an identifier.
         /// </summary>
        public int DSIDeviceModel
         {
             get { return deviceDSIDeviceModel; }
             set { deviceDSIDeviceModel = value; }
         }

         /// <summary>
         /// True if the discovery process successfully gets device info from the network device.
         /// </summary>
          public bool IsSucceedGetDeviceInfo
         {
             get { return isSucceedGetDeviceinfo; }
             set { isSucceedGetDeviceinfo = value; }
         }

         /// <summary>
         /// True if the discovery process successfully gets capabilities from the network device.
         /// </summary>
        public bool IsSucceedGetCapabilities
        {
            get { return isSucceedCapabilities; }
            set { isSucceedCapabilities = value; }
        }

         /// <summary>
         /// Set a value for this property after a successfull discover process.
         /// </summary>
         public bool IsSupportingPTZ
         {
            get { return isSupportingPTZ; }
            set { isSupportingPTZ = value; }
         }

         /// <remarks>
         /// This is the added Device from Teldalia system's server.
         /// A Network Devices will have this data if it is already added to the teldalia system.
         /// use it to check if it's already added.
         /// </remarks>
         public Device RegisteredDevice
         {
             get { return registeredDevice; }
             set
             {
                 // Assigning the same device again does nothing. A non-null device overwrites the
                 // name, login, password, manufacturer and model taken from discovery. Assigning
                 // null only drops the link, and the copied values stay.
                 if (registeredDevice == value)
                     return;
                 registeredDevice = value;
                 if (registeredDevice != null)
                 {
                     this.deviceName = registeredDevice.DeviceName;
                     this.loginName = registeredDevice.LoginName;
                     this.loginPassword = registeredDevice.Password;
                     this.deviceManufacturer = registeredDevice.Manufacturer;
                     this.deviceModel = registeredDevice.DeviceModel;
                 }
             }
         }

         /// <summary>
         /// Name of manufacturer read from the Network Device.
         /// It can be different from the pre-registered Manufacturer
         /// </summary>
         public string ManufacturerName
         {
             get 
             {
                 // The name read from the device wins. Otherwise the registered manufacturer's
                 // name is used, and empty if there is none.
                 if (!string.IsNullOrEmpty(deviceManufacturerName))
                     return deviceManufacturerName;
                 else if (this.Manufacturer == null)
                     return string.Empty;
                 else
                     return this.Manufacturer.Name;
             }
             set { deviceManufacturerName = value; }
         }

         /// <summary>
         /// Manufacturer from pre-registered device model.
         /// </summary>
         public Manufacturer Manufacturer
         {
             get { return deviceManufacturer; }
             set { deviceManufacturer = value; }
         }

         /// <summary>
         /// Name of the device model read from the Network Device.
         /// It can be different from the pre-registered DeviceModel.
         /// </summary>
         public string DeviceModelName
         {
             get 
             {
                 // Same order as ManufacturerName: the device reading first, then the registered
                 // model, then empty.
                 if (!string.IsNullOrEmpty(deviceModelName))
                 {
                     return deviceModelName;
                 }
                 else if (this.DeviceModel == null)
                 {
                     return string.Empty;
                 }
                 else
                 {
                     return this.DeviceModel.ModelName;
                 }
             }
             set { deviceModelName = value; }
         }

         /// <remarks>
         /// Some device's id may reside in alternative fields.
         /// This is used in getting agent id.
         /// It can be from the /dsi/devicepublisher.cgi
         /// <seealso cref="SADGeneral.imgproc.AgentAdapter"/>
         /// </remarks>
         public string AlternativeId
         {
             get { return alternativeId; }
             set { alternativeId = value; }
         }

         /// <remarks>
         /// Some device's id may reside in alternative fields.
         /// This is used in getting agent id.
         /// It can be from the /dsi/devicepublisher.cgi
         /// <seealso cref="SADGeneral.imgproc.AgentAdapter"/>
         /// </remarks>
         public int AlternativeType
         {
             get 
             {
                 Int32 alternativeID = 0;
                 // A null or non-numeric id gives 0 instead of throwing.
                 if (!Int32.TryParse(alternativeId, out alternativeID))
                     return 0;

                 // The upper 16 bits are the type. For example, "65539" (0x00010003) gives type 1.
                 // A negative id keeps its sign through the arithmetic shift.
                 return alternativeID >> 16;
             }
         }

         /// <remarks>
         /// Some device's id may reside in alternative fields.
         /// This is used in getting agent id.
         /// It can be from the /dsi/devicepublisher.cgi
         /// <seealso cref="SADGeneral.imgproc.AgentAdapter"/>
         /// </remarks>
         public int AlternativeModel
         {
             get
             {
                 Int32 alternativeId = 0;
                 if (!Int32.TryParse(this.alternativeId, out alternativeId))
                     return 0;

                 // The lower 16 bits are the model. For example, "65539" (0x00010003) gives model
                 // 3.
                 return alternativeId & 0xFFFF;
             }
         }

         /// <summary>
         /// Pre-defined device models registered in the server.
         /// It can be different from the device readings.
         /// </summary>
         public DeviceModel DeviceModel
         {
             get { return deviceModel; }
             set { deviceModel = value; }
         }
         /// <summary>
         /// True if the device is unable to provide json data for modelID
         /// </summary>
        public bool IsUnknownDeviceModel
         {
             // A model ID of 0 means the device reported none. CompareWithRegisteredData also
             // skips the model check in that case.
             get { return this.deviceDSIDeviceModel == 0; }
         }

         /// <summary>
         /// True if the device is registered in the Teldalia System's database
         /// </summary>
         public bool IsAddedAddress
         {
             get { return this.registeredDevice != null; }
         }

         /// <summary>
         /// Registered login name for the device
         /// </summary>
         public string LoginName
         {
             get { return this.loginName; }
             set { this.loginName = value; }
         }

         /// <summary>
         /// Registered password for the device
         /// </summary>
         public string LoginPassword
         {
             get { return this.loginPassword; }
             set { this.loginPassword = value; }
         }

         /// <summary>
         /// True if the data retrieved from the device cannot be trusted.
         /// </summary>
         public bool HaveWarnings
         {
             // The warning list is rebuilt on every read.
             get { return this.GetWarningMessages().Count > 0; }
         }

         public DateTime DateTimeUpdated
         {
             get { return dateTimeUpdated; }
             set { dateTimeUpdated = value; }
         }

         public DiscoveryMethod DiscoveryMethod
         {
             get { return discoveryMethod; }
             set { discoveryMethod = value; }
         }

         public int MaxCameraCount
         {
             get { return specification.MaxCameraCount; }
             set { specification.MaxCameraCount = value; }
         }

         public int MaxAudioInCount
         {
             get { return specification.MaxAudioInCount; }
             set { specification.MaxAudioInCount = value; }
         }

         public int MaxSensorCount
         {
             get { return specification.MaxSensorCount; }
             set { specification.MaxSensorCount = value; }
         }

         public int MaxRelayCount
         {
             get { return specification.MaxRelayCount; }
             set { specification.MaxRelayCount = value; }
         }

         public int MaxAudioOutCount
         {
             get { return specification.MaxAudioOutCount; }
             set { specification.MaxAudioOutCount = value; }
         }

        public bool? IsSupportClipBackup
        {
            get { return this.isSupportClipbackup; }
            set { this.isSupportClipbackup = value; }
        }

        public int? ClipBackupPort
        {
            get { return this.clipBackupPort; }
            set { this.clipBackupPort = value; }
        }

        public bool? IsSupportHealthCheck
        {
            get { return this.isSupportHealthCheck; }
            set { this.isSupportHealthCheck = value; }
        }

        public int? HealthCheckPort
        {
            get { return this.healthCheckPort; }
            set { this.healthCheckPort = value; }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Converts from the data structure to a .net string type
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ConvertToString(byte[] data)
        {
            string buff;
            int nullIndex;

            // Trim does not remove '\0', so the cut happens after it. For example, bytes
            // "CAM1\0\0" give "CAM1".
            buff = Encoding.ASCII.GetString(data).Trim();
            nullIndex= buff.IndexOf('\0');
            if (nullIndex < 0)
                return buff;
            return buff.Substring(0,nullIndex);
        }

        private DeviceModel GetDeviceModel()
        {
            // A registered device's model takes precedence over the one set on this object.
            if (this.registeredDevice != null)
            {
                return this.registeredDevice.DeviceModel;
            }

            return this.deviceModel;
        }

        #endregion

        #region Public Methods

        public List<string> GetWarningMessages()
        {
            List<string> warnMessages = new List<string>();

            // The unknown-model warning is raised only when there is neither a registered device
            // nor a model of its own.
            if (registeredDevice == null && deviceModel == null)
            {
                warnMessages.Add(Resources.NetworkDeviceInfo_UnknownModel);
            }
            // CompareWithRegisteredData dereferences registeredDevice, so it is only called once
            // one is set.
            if (registeredDevice != null)
            {
                foreach (EntityField comparedField in this.CompareWithRegisteredData())
                {
                    switch (comparedField)
                    {
                        case EntityField.Device_DeviceModelID:
                            warnMessages.Add(Resources.NetworkDeviceInfo_ModelDoesNotMatch);
                            break;
                        case EntityField.Device_Port:
                            warnMessages.Add(Resources.NetworkDeviceInfo_PortDoesNotMatch);
                            break;
                    }
                }
            }

            return warnMessages;
        }

        /// <summary>
        /// Method for comparing the registered device readings and the actual device
        /// readings.
        /// </summary>
        /// <returns>A list of enumerations that does not match.</returns>
        public List<EntityField> CompareWithRegisteredData()
        {
            List<EntityField> retFields = new List<EntityField>();

            // Precondition: RegisteredDevice must not be null. The type ID is always compared. The
            // model ID is compared only when the device reported a non-zero one.
            if (registeredDevice.NetworkDeviceModel.DSIDeviceTypeID != deviceDSIDeviceType
                || (deviceDSIDeviceModel != 0
                && registeredDevice.NetworkDeviceModel.DSIDeviceModelID != deviceDSIDeviceModel))
            {
                retFields.Add(EntityField.Device_DeviceModelID);
            }

            // Only the command port is checked against the registered port. The web port is not
            // compared.
            if (registeredDevice.Port != deviceCommandPort)
            {
                retFields.Add(EntityField.Device_Port);
            }

            return retFields;
        }
        #endregion

        #region ITeldaliaTreeNode Members

        public TeldaliaNodeType GetNodeType()
        {
            if (this.GetDeviceModel() != null)
            {
                // All four camera variants map to IPCamera and an encoder maps to VideoServer. Any
                // other type, or no model, gives Undefined.
                switch (this.GetDeviceModel().DeviceTypeEnum)
                {
                    case DeviceTypeEnum.Camera:
                        return TeldaliaNodeType.IPCamera;

                    case DeviceTypeEnum.CameraWithPTZ:
                        return TeldaliaNodeType.IPCamera;

                    case DeviceTypeEnum.DomeCamera:
                        return TeldaliaNodeType.IPCamera;

                    case DeviceTypeEnum.DomeCameraWithPTZ:
                        return TeldaliaNodeType.IPCamera;

                    case DeviceTypeEnum.DVR:
                        return TeldaliaNodeType.DVR;

                    case DeviceTypeEnum.Encoder:
                        return TeldaliaNodeType.VideoServer;

                    case DeviceTypeEnum.Relay:
                        return TeldaliaNodeType.Relay;

                    case DeviceTypeEnum.Sensor:
                        return TeldaliaNodeType.Sensor;
                }

            }

            return TeldaliaNodeType.Undefined;
        }

        public TeldaliaNodeType GetImageType()
        {
            return this.GetNodeType();
        }

        public int ID
        {
            // Discovered devices have no database ID, so this is always 0.
            get { return 0; }
        }

        public string DisplayText
        {
            get { return this.deviceName; }
        }

        public Generic.SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                // A discovered device is always a leaf node: there are no children and the setter
                // ignores its value.
                return null;
            }
            set { }
        }


        #endregion
    }
}
