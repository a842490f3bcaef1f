using System;
using System.Collections.Generic;
using System.Linq;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.UnmanagedLibraries;

namespace Teldalia.Common.Data.Licenses
{
    /// <summary>
    /// LPR License용 License Active Capacity 구성.
    /// </summary>
    public class LPRLicenseCapacity : BaseLicenseCapacity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LPRLicenseCapacity"/> class.
        /// </summary>
        /// <param name="license">The license.</param>
        public LPRLicenseCapacity(License license)
            : base(license)
        {
        }

        /// <summary>
        /// Number pf LPR Servers.
        /// </summary>
        /// <value>The server count.</value>
        public int ServerCount
        {
            get
            {
                // The kind guard makes a license of another kind report no capacity instead of
                // reading its fields under LPR meanings.
                if (Kind != LicenseKinds.LPR) return 0;

                return _function.BBField;
            }
        }

        /// <summary>
        /// Number of camera that LPR should be able to managed.
        /// </summary>
        /// <value>The camera count.</value>
        public int CameraCount
        {
            get
            {
                if (Kind != LicenseKinds.LPR) return 0;

                return _function.CCCCField;
            }
        }

        /// <summary>
        /// <c>True</c> if can make new server using this license.
        /// </summary>
        /// <value><c>true</c> if this instance can make server; otherwise, <c>false</c>.</value>
        public bool CanMakeServer
        {
            get
            {
                // An inactive license grants nothing, whatever its counts say.
                if (!IsActive) return false;

                // A zero or negative limit is treated as "no grant", so the remaining count is
                // never consulted.
                if (ServerCount <= 0) return false;

                return (GetRemainServerCount() > 0);
            }
        }

        /// <summary>
        /// <c>True</c> if can assign camera to LPR.
        /// </summary>
        /// <value><c>true</c> if this instance can assign camera; otherwise, <c>false</c>.</value>
        public bool CanAssignCamera
        {
            get
            {
                if (!IsActive) return false;

                if (CameraCount <= 0) return false;

                return (GetRemainCameraCount() > 0);
            }
        }

        /// <summary>
        /// Get Remained Server count.
        /// </summary>
        /// <returns></returns>
        public int GetRemainServerCount()
        {
            // Remaining capacity is clamped at zero. For example, a limit of 2 with 3 LPR servers
            // configured gives 0, not -1.
            int assignedServerCount = GetAssignedServerCount();
            if (ServerCount <= assignedServerCount)
                return 0;

            return ServerCount - assignedServerCount;
        }

        /// <summary>
        /// Get all servers that are assigned to LPR.
        /// </summary>
        /// <returns></returns>
        public int GetAssignedServerCount()
        {
            // Only servers whose type is LPRServer count against this limit, whether enabled or
            // not.
            return DataStore.GetEntityList<Server>().Filter(EntityField.Server_ServerType, ServerType.LPRServer).Count;
        }

        /// <summary>
        /// Get remained can assign camera. for LPR
        /// </summary>
        /// <returns></returns>
        public int GetRemainCameraCount()
        {
            int assignedCameraCount = GetAssignedCameraCount();
            if (CameraCount <= assignedCameraCount)
                return 0;

            return CameraCount - assignedCameraCount;
        }

        /// <summary>
        /// Get all camera that are assigned to LPR server.
        /// </summary>
        /// <returns></returns>
        public int GetAssignedCameraCount()
        {
            return 0;
        }

    }

    /// <summary>
    /// NVRA License를 위한 Capacity 객체.
    /// </summary>
    public class NVRALicenseCapacity : BaseLicenseCapacity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NVRALicenseCapacity"/> class.
        /// </summary>
        /// <param name="license">The license.</param>
        public NVRALicenseCapacity(License license)
            : base(license)
        {
        }

        /// <summary>
        /// Gets the camera count.
        /// </summary>
        /// <value>The camera count.</value>
        public int CameraCount
        {
            get
            {
                if (Kind != LicenseKinds.NVRA) return 0;

                return _function.CCCCField;
            }
        }

        /// <summary>
        /// <c>True</c> if can assign camera for NVRA Camera.
        /// </summary>
        /// <value><c>true</c> if this instance can assign camera; otherwise, <c>false</c>.</value>
        public bool CanAssignCamera
        {
            get
            {
                if (!IsActive) return false;

                if (CameraCount <= 0) return false;

                return (GetRemainCameraCount() > 0);
            }
        }

        /// <summary>
        /// Get remained camera for NVRA.
        /// </summary>
        /// <returns></returns>
        public int GetRemainCameraCount()
        {
            // Clamped at zero. For example, a limit of 8 with 5 flagged cameras leaves 3.
            int assignedCameraCount = GetAssignedCameraCount();
            if (CameraCount <= assignedCameraCount)
                return 0;

            return CameraCount - assignedCameraCount;
        }

        /// <summary>
        /// Get assigned camera count to NVR
        /// </summary>
        /// <returns></returns>
        public int GetAssignedCameraCount()
        {
            // The filter matches the field by its name string, so renaming the Camera property
            // breaks this count without a compile error.
            return DataStore.GetEntityList<Camera>().Filter("IsNVRALicensed", true).Count;
        }
    }

    /// <summary>
    /// Recognition License.
    /// </summary>
    public class RecognitionLicenseCapacity : BaseLicenseCapacity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecognitionLicenseCapacity"/> class.
        /// </summary>
        /// <param name="license">The license.</param>
        public RecognitionLicenseCapacity(License license)
            : base(license)
        {
        }

        /// <summary>
        /// Gets the client count.
        /// </summary>
        /// <value>The client count.</value>
        public int ClientCount
        {
            get
            {
                if (Kind != LicenseKinds.Recognition) return 0;

                return _function.BBField;
            }
        }

        /// <summary>
        /// Gets the semi auto camera count.
        /// </summary>
        /// <value>The semi auto camera count.</value>
        public int SemiAutoCameraCount
        {
            get
            {
                if (Kind != LicenseKinds.Recognition) return 0;

                return _function.CCCCField;
            }
        }

        /// <summary>
        /// Gets the auto camera count.
        /// </summary>
        /// <value>The auto camera count.</value>
        public int AutoCameraCount
        {
            get
            {
                if (Kind != LicenseKinds.Recognition) return 0;

                return _function.BBField;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can assign semi auto camera.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can assign semi auto camera; otherwise, <c>false</c>.
        /// </value>
        public bool CanAssignSemiAutoCamera
        {
            get
            {
                if (!IsActive) return false;

                if (SemiAutoCameraCount <= 0) return false;

                return (GetRemainSemiAutoCameraCount() > 0);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can assign auto camera.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can assign auto camera; otherwise, <c>false</c>.
        /// </value>
        public bool CanAssignAutoCamera
        {
            get
            {
                if (!IsActive) return false;

                if (AutoCameraCount <= 0) return false;

                return (GetRemainAutoCameraCount() > 0);
            }
        }

        
        /// <summary>
        /// Gets the remained can assign auto camera for recognition.
        /// </summary>
        /// <returns></returns>
        public int GetRemainAutoCameraCount()
        {
            // Clamped at zero. For example, a limit of 4 with 6 auto-mode cameras gives 0.
            int assignedCameraCount = GetAssignedAutoCameraCount();
            if (AutoCameraCount <= assignedCameraCount)
                return 0;

            return AutoCameraCount - assignedCameraCount;
        }

        /// <summary>
        /// Get all auto camera that are assigned to recognition.
        /// </summary>
        /// <returns></returns>
        public int GetAssignedAutoCameraCount()
        {
            // A camera counts as auto when its RecognitionSetting has UseAutoMode. Cameras with no
            // setting, and null entries, are skipped.
            SortedBindingList<Camera> cameras =
                DataStore.GetEntityList<Camera>().FilterByMethod(delegate(Camera camera)
                {
                    if (camera != null && camera.RecognitionSetting != null)
                    {
                        if (camera.RecognitionSetting.UseAutoMode)
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                });

            return cameras.Count;
            
        }

        /// <summary>
        /// Get remained can assign semi auto for recognition.
        /// </summary>
        /// <returns></returns>
        public int GetRemainSemiAutoCameraCount()
        {
            int assignedCameraCount = GetAssignedSemiAutoCameraCount();
            if (SemiAutoCameraCount <= assignedCameraCount)
                return 0;

            return SemiAutoCameraCount - assignedCameraCount;
        }

        /// <summary>
        /// Get all semi auto camera that are assigned to recognition.
        /// </summary>
        /// <returns></returns>
        public int GetAssignedSemiAutoCameraCount()
        {
            // Semi-auto needs the area semi-auto flag without auto mode. A camera with both flags
            // set counts only as auto, so it is never charged twice.
            SortedBindingList<Camera> cameras =
                DataStore.GetEntityList<Camera>().FilterByMethod(delegate(Camera camera)
                {
                    if (camera != null && camera.RecognitionSetting != null)
                    {
                        if (camera.RecognitionSetting.UseAreaSemiAutoMode
                            && !camera.RecognitionSetting.UseAutoMode)
                        {
                            return true;
                        }
                        return false;
                    }
                    return false;
                });

            return cameras.Count;
            
        }

        /// <summary>
        /// Can accept login user.
        /// </summary>
        /// <param name="loginedUsers">The logined users.</param>
        /// <returns></returns>
        public bool CanAcceptLoginUser(int loginedUsers)
        {
            // True only while the number already logged in is below the limit. For example, a
            // limit of 5 accepts the sixth login when 5 are in (5 > 5 is false, so no), and
            // accepts when 4 are in.
            if (!IsActive) return false;

            if (ClientCount <= 0) return false;

            return (ClientCount > loginedUsers);
        }
    }

    /// <summary>
    /// For Failover License.
    /// </summary>
    public class FailoverLicenseCapacity : BaseLicenseCapacity
    {
        public FailoverLicenseCapacity(License license) : base(license)
        {
            
        }

        #region Properties
        
        /// <summary>
        /// 서버 생성가능 갯수
        /// </summary>
        public int ServerCount
        {
            get
            {
                if (Kind != LicenseKinds.Failover) return 0;
                return _function.BBField;
            }            
        }

        /// <summary>
        /// Device 생성가능 갯수
        /// </summary>
        public int CameraCount
        {
            get
            {
                if (Kind != LicenseKinds.Failover) return 0;
                return _function.CCCCField;
            }            
        }

        /// <summary>
        /// SupportBRANELORFailover
        /// </summary>
        public bool SupportBranelorFailover
        {
            get
            {
                if (Kind != LicenseKinds.Failover) return false;
                // The DD field acts as a flag here: only the value 1 enables BRANELOR failover.
                return _function.DDField == 1;    
            }            
        }

        /// <summary>
        /// 서버 생성 가능 여부
        /// </summary>
        public bool CanMakeServer
        {
            get
            {
                if (!IsActive) return false;

                if (ServerCount <= 0) return false;

                return (GetRemainServerCount() > 0);
            }
        }

        /// <summary>
        /// Device 생성 가능 여부
        /// </summary>
        public bool CanAssignCamera
        {
            get
            {
                if (!IsActive) return false;

                if (CameraCount <= 0) return false;

                return (GetRemainCameraCount() > 0);
            }
        }

        /// <summary>
        /// BRANELOR Failover 생성 가능 여부
        /// </summary>
        public bool CanMakeFailoverBRANELOR
        {
            // Unlike the other checks, this has no count to consume; it depends only on activation
            // and the flag.
            get
            {
                if (!IsActive) return false;
                return SupportBranelorFailover;    
            }
        }
        
        #endregion
        
        #region Functions

        /// <summary>
        /// 남은 서버 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainServerCount()
        {
            int assignedServerCount = GetAssignedServerCount();
            if (ServerCount <= assignedServerCount)
                return 0;

            return ServerCount - assignedServerCount;
        }

        /// <summary>
        /// Failover에 의해 현재 사용되는 서버 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedServerCount()
        {
            // A server counts as used by failover only when it is a storage server whose failover
            // starts on a hardware or software reason. Any other FailoverStartOn value is not
            // charged.
            SortedBindingList<Server> servers =
                DataStore.GetEntityList<Server>().FilterByMethod(delegate(Server ser)
                {
                    if (ser.ServerType == ServerType.StorageServer)
                    {
                        if (ser.FailoverStartOn == FailStartReasonType.Hardware ||
                            ser.FailoverStartOn == FailStartReasonType.Software)
                        {
                            return true;
                        }
                    }
                    return false;
                });

            return servers.Count;
        }

        /// <summary>
        /// 남은 Device 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainCameraCount()
        {
            int assignedCameraCount = GetAssignedCameraCount();
            if (CameraCount <= assignedCameraCount)
                return 0;

            return CameraCount - assignedCameraCount;
        }

        /// <summary>
        /// Failover에 의해 현재 사용되는 Device 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedCameraCount()
        {
            // Counts devices protected by failover. A whole storage server entry charges all of
            // its cameras once. A single-device entry charges one device, unless that device's
            // server is already charged.
            SortedBindingList<SSFailover> ssFailovers = DataStore.GetEntityList<SSFailover>();
            // Both dictionaries are used only as sets of IDs already charged, so duplicate
            // failover entries are never counted twice.
            Dictionary<int, int> serverIDs = new Dictionary<int, int>();
            Dictionary<int, int> deviceIDs = new Dictionary<int, int>();
            
            int assignedDeviceCount = 0;
            foreach (SSFailover ssFailover in ssFailovers)
            {
                // for server
                if (ssFailover.StorageServerID != 0) // 카메라가 지정되지 않은 경우에만
                {
                    // A server entry whose StorageServer does not resolve adds nothing and is not
                    // remembered, so a later entry for the same ID is checked again.
                    if (!serverIDs.ContainsKey(ssFailover.StorageServerID) && ssFailover.StorageServer != null)
                    {
                        serverIDs.Add(ssFailover.StorageServerID, ssFailover.StorageServerID);
                        assignedDeviceCount += ssFailover.StorageServer.CameraCount;
                    }
                }
                // for device
                else
                {
                    // An entry with neither a server ID nor a device ID names nothing, so it is
                    // skipped.
                    if (ssFailover.DeviceID == 0)
                        continue;
                    // A device is skipped when its server was already charged in full. This check
                    // only sees servers met earlier in the loop: if the server entry comes after
                    // the device entry, both are charged. For example, device 7 on server 3 (10
                    // cameras) listed first, then server 3, gives 1 + 10 = 11.
                    if (!deviceIDs.ContainsKey(ssFailover.DeviceID) &&
                        !serverIDs.ContainsKey(ssFailover.Device.StorageServerID))
                    {
                        deviceIDs.Add(ssFailover.DeviceID, ssFailover.DeviceID);
                        assignedDeviceCount++;
                    }                    
                }
            }

            return assignedDeviceCount;
        }
        #endregion
    }

    /// <summary>
    /// For Teldalia GIS.
    /// </summary>
    public class GISLicenseCapacity : BaseLicenseCapacity
    {
        public GISLicenseCapacity(License license) : base(license)
        {
            
        }

        #region Properties


        /// <summary>
        /// 항목 갯수
        /// </summary>
        public int ClientServerCount
        {
            get
            {
                if (Kind != LicenseKinds.GIS) return 0;
                return _function.BBField;
            }
        }

        /// <summary>
        /// 항목 갯수
        /// </summary>
        public int CameraCount
        {
            get
            {
                if (Kind != LicenseKinds.GIS) return 0;
                return _function.CCCCField;
            }
        }        

        /// <summary>
        /// Device 생성 가능 여부
        /// </summary>
        public bool CanAssignCamera
        {
            get
            {
                if (!IsActive) return false;

                if (CameraCount <= 0) return false;

                return (GetRemainCameraCount() > 0);
            }
        }

        /// <summary>
        /// 서버 생성 가능 여부
        /// </summary>
        public bool CanAssignServer
        {
            get
            {
                if (!IsActive) return false;

                if (ClientServerCount <= 0) return false;

                return (GetRemainServerCount() > 0);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// 남은 서버 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainServerCount()
        {
            // Clamped at zero, the same as the other remaining-count methods.
            int assignedServerCount = GetAssignedServerCount();
            if (ClientServerCount <= assignedServerCount)
                return 0;

            return ClientServerCount - assignedServerCount;
        }

        /// <summary>
        /// 생성된 서버 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedServerCount()
        {
            return 0;
        }

        /// <summary>
        /// 남은 Device 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainCameraCount()
        {
            int assignedCameraCount = GetAssignedCameraCount();
            if (CameraCount <= assignedCameraCount)
                return 0;

            return CameraCount - assignedCameraCount;
        }

        /// <summary>
        /// 생성된 Device 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedCameraCount()
        {
            // A marker counts as a camera only when it points at a device, that is when its
            // DeviceID is greater than 0. Markers without a device are free.
            SortedBindingList<Marker> markers = 
                DataStore.GetEntityList<Marker>().Filter(EntityField.Marker_DeviceID, 0, FilterType.GreaterThan);
            return markers.Count;
        }

        /// <summary>
        /// Can accept login user.
        /// </summary>
        /// <param name="loginedUsers">The logined users.</param>
        /// <returns></returns>
        public bool CanAcceptLoginUser(int loginedUsers)
        {
            if (!IsActive) return false;

            if (ClientServerCount <= 0) return false;

            // Logins are checked against the client/server limit less the servers already
            // assigned. For example, a limit of 10 with 0 servers and 9 logged in accepts one
            // more.
            return (ClientServerCount - GetAssignedServerCount() > loginedUsers);
        }
        #endregion
    }

    /// <summary>
    /// For Smart Police.
    /// </summary>
    public class IMSLicenseCapacity : BaseLicenseCapacity
    {
        public IMSLicenseCapacity(License license) : base(license)
        {
            
        }

        #region Properties
        
        /// <summary>
        /// Server 생성가능 갯수
        /// </summary>
        public int ServerCount
        {
            get
            {
                if (Kind != LicenseKinds.IMS) return 0;
                return _function.BBField;
            }
        }
        /// <summary>
        /// Health Check 생성가능 갯수
        /// </summary>
        public int HealthCheckCount
        {
            get
            {
                if (Kind != LicenseKinds.IMS) return 0;
                return _function.CCCCField;
            }
        }
        /// <summary>
        /// Mobile 생성가능 갯수
        /// </summary>
        public int MobileCount
        {
            get
            {
                if (Kind != LicenseKinds.IMS) return 0;
                return _function.DDField;
            }
        }
        /// <summary>
        /// RTSP 생성가능 갯수
        /// </summary>
        public int RTSPCount
        {
            get
            {
                if (Kind != LicenseKinds.IMS) return 0;
                return _function.EEEEField;
            }
        }

        /// <summary>
        /// Server 생성 가능 여부
        /// </summary>
        public bool CanMakeEnableServer
        {
            get
            {
                if (!IsActive) return false;

                if (ServerCount <= 0) return false;

                return (GetRemainServerCount() > 0);
            }
        }

        /// <summary>
        /// Health Check 생성 가능 여부
        /// </summary>
        public bool CanAssignHealthCheck
        {
            get
            {
                if (!IsActive) return false;

                if (HealthCheckCount <= 0) return false;

                return (GetRemainHealthCheckCount() > 0);
            }
        }

        /// <summary>
        /// Mobile 생성 가능 여부
        /// </summary>
        public bool CanAssignMobile
        {
            get
            {
                if (!IsActive) return false;

                if (MobileCount <= 0) return false;

                return (GetRemainMobileCount() > 0);
            }
        }

        /// <summary>
        /// RTSP 생성 가능 여부
        /// </summary>
        public bool CanAssignRtsp
        {
            get
            {
                if (!IsActive) return false;

                if (RTSPCount <= 0) return false;

                return (GetRemainRtspCount() > 0);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// 남은 서버 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainServerCount()
        {
            int assignedServerCount = GetAssignedServerCount();
            if (ServerCount <= assignedServerCount)
                return 0;

            return ServerCount - assignedServerCount;
        }

        /// <summary>
        /// 생성된 서버 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedServerCount()
        {
            int assignedServerCount = 0;
            SortedBindingList<Server> servers = DataStore.GetEntityList<Server>();
            foreach (Server server in servers)
            {
                // Only enabled interop servers count, so disabling a server frees its slot.
                if (server.ServerType == ServerType.InteropServer && server.Enabled)
                {
                    assignedServerCount++;
                }
            }

            return assignedServerCount;
        }

        /// <summary>
        /// 남은 Health Check 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainHealthCheckCount()
        {
            int assignedHealthCheckCount = GetAssignedHealthCheckCount();
            if (HealthCheckCount <= assignedHealthCheckCount)
                return 0;

            return HealthCheckCount - assignedHealthCheckCount;
        }

        /// <summary>
        /// 초과된 Health Check 갯수
        /// </summary>
        /// <returns></returns>
        public int GetOverflowedHealthCheckCount()
        {
            // The mirror of the remaining count: it is zero while within the limit. For example, a
            // limit of 3 with 5 health checks gives 2.
            int assignedHealthCheckCount = GetAssignedHealthCheckCount();
            if (HealthCheckCount >= assignedHealthCheckCount)
                return 0;

            return assignedHealthCheckCount - HealthCheckCount;
        }

        /// <summary>
        /// 생성된 Health Check 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedHealthCheckCount()
        {
            return GetAssignedHealthChecks().Count;
        }

        /// <summary>
        /// 생성된 Health Check 목록
        /// </summary>
        /// <returns></returns>
        public SortedBindingList<Device> GetAssignedHealthChecks()
        {
            // A device counts as a health check when it is linked to an interop server
            // (InteropServerID greater than 0).
            return DataStore.GetEntityList<Device>().Filter(EntityField.Device_InteropServerID,
                                                            0, FilterType.GreaterThan);
        }

        /// <summary>
        /// 초과된 Health Check 목록
        /// </summary>
        /// <returns></returns>
        public SortedBindingList<Device> GetOverflowedHealthChecks()
        {
            // Returns the devices beyond the limit. The first HealthCheckCount entries, in the
            // list's order, are treated as licensed. For example, with 5 devices and a limit of 3,
            // the last 2 are returned.
            SortedBindingList<Device> devices = GetAssignedHealthChecks();
            // At or under the limit, a new empty list is returned rather than the filtered list.
            if (devices.Count <= HealthCheckCount)
                return new SortedBindingList<Device>();

            // RemoveAt(0) is repeated so that whichever entries are first in the current order are
            // the ones kept as licensed.
            for (int i = 0; i < HealthCheckCount; i++)
            {
                devices.RemoveAt(0);
            }
            return devices;
        }

        /// <summary>
        /// 남은 Mobile 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainMobileCount()
        {
            int assignedMobileCount = GetAssignedMobileCount();
            if (MobileCount <= assignedMobileCount)
                return 0;

            return MobileCount - assignedMobileCount;
        }

        /// <summary>
        /// 생성된 Mobile 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedMobileCount()
        {
            // A user counts as mobile when it has a SmartPoliceID greater than 0.
            SortedBindingList<User> users =
                DataStore.GetEntityList<User>().Filter(EntityField.User_SmartPoliceID, 0, FilterType.GreaterThan);
            return users.Count;
        }

        /// <summary>
        /// 남은 RTSP 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainRtspCount()
        {
            int assignedRtspCount = GetAssignedRtspCount();
            if (RTSPCount <= assignedRtspCount)
                return 0;

            return RTSPCount - assignedRtspCount;
        }

        /// <summary>
        /// 생성된 Rtsp 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedRtspCount()
        {
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// For General License.
    /// </summary>
    public class GeneralLicenseCapacity : BaseLicenseCapacity
    {
        public GeneralLicenseCapacity(License license) : base(license)
        {
            
        }

        #region Properties
        
        /// <summary>
        /// Storage Server 생성가능 갯수
        /// </summary>
        public int SSCount
        {
            get
            {
                if (Kind != LicenseKinds.General) return 0;
                return _function.BBField;
            }
        }
        /// <summary>
        /// Storage Server에 지정된 카메라 총 갯수
        /// </summary>
        public int SSTotalChannel
        {
            get
            {
                if (Kind != LicenseKinds.General) return 0;
                return _function.CCCCField;
            }
        }
        /// <summary>
        /// 접속 가능 클라이언트 갯수
        /// </summary>
        public int ClientCount
        {
            get
            {
                if (Kind != LicenseKinds.General) return 0;
                return _function.DDField;
            }
        }
        /// <summary>
        /// 동시전송 가능 갯수
        /// </summary>
        public int ClientChannel
        {
            get
            {
                if (Kind != LicenseKinds.General) return 0;
                return _function.EEEEField;
            }
        }
        
        /// <summary>
        /// Device 생성 가능 여부
        /// </summary>
        public bool CanMakeEnableCamera
        {
            get
            {
                if (!IsActive) return false;

                if (SSTotalChannel <= 0) return false;

                return (GetRemainCameraCount() > 0);
            }
        }

        /// <summary>
        /// 서버 생성 가능 여부
        /// </summary>
        public bool CanMakeEnableSS
        {
            get
            {
                if (!IsActive) return false;

                if (SSCount <= 0) return false;

                return (GetRemainServerCount() > 0);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// 남은 서버 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainServerCount()
        {
            int assignedServerCount = GetAssignedServerCount();
            if (SSCount <= assignedServerCount)
                return 0;

            return SSCount - assignedServerCount;
        }

        /// <summary>
        /// 생성된 서버 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedServerCount()
        {
            int assignedServerCount = 0;
            SortedBindingList<Server> servers = DataStore.GetEntityList<Server>();
            foreach (Server server in servers)
            {
                // Only enabled storage servers count. Disabled ones do not use a slot, but
                // GetOverflowedServerCount rises again if they are re-enabled.
                if (server.ServerType == ServerType.StorageServer && server.Enabled)
                {
                    assignedServerCount++;
                }
            }

            return assignedServerCount;
        }

        /// <summary>
        /// 초과 서버 갯수
        /// </summary>
        /// <returns></returns>
        public int GetOverflowedServerCount()
        {
            int assignedServerCount = GetAssignedServerCount();
            // Zero while within the limit. For example, 4 enabled storage servers with a limit of
            // 3 gives 1.
            if (SSCount >= assignedServerCount)
                return 0;

            return assignedServerCount - SSCount;
        }

        /// <summary>
        /// 남은 Device 생성 가능 갯수
        /// </summary>
        /// <returns></returns>
        public int GetRemainCameraCount()
        {
            int assignedCameraCount = GetAssignedCameraCount();
            if (SSTotalChannel <= assignedCameraCount)
                return 0;

            return SSTotalChannel - assignedCameraCount;
        }

        /// <summary>
        /// 생성된 Device 목록
        /// </summary>
        /// <returns></returns>
        public SortedBindingList<Device> GetAssignedCameras()
        {
            // Builds a fresh list, so callers may trim it, as GetOverflowedCameras does, without
            // touching the DataStore list.
            SortedBindingList<Device> cameras = new SortedBindingList<Device>();

            foreach (Device device in DataStore.GetEntityList<Device>())
            {
                // Only enabled cameras count against channels.
                if (device.IsCamera && device.Enabled)
                {
                    // A child camera is charged when its parent device is on a storage server. A
                    // camera with no parent is judged by its own StorageServerID.
                    Device parentDevice = (device.ParentDevice != null) ? device.ParentDevice : device;

                    if (parentDevice.StorageServerID > 0)
                    {
                        cameras.Add(device);
                    }
                }
            }

            return cameras;
        }

        /// <summary>
        /// 생성된 Device 갯수
        /// </summary>
        /// <returns></returns>
        public int GetAssignedCameraCount()
        {
            return GetAssignedCameras().Count;
        }
        
        /// <summary>
        /// Device 갯수
        /// </summary>
        /// <returns></returns>
        public int GetCameraCount()
        {
            // The same rule as GetAssignedCameras, except that disabled cameras are counted too.
            // Only the count is returned.
            List<int> cameras = new List<int>();

            foreach (Device device in DataStore.GetEntityList<Device>())
            {
                if (device.IsCamera)
                {
                    Device parentDevice = (device.ParentDevice != null) ? device.ParentDevice : device;

                    if (parentDevice.StorageServerID > 0)
                    {
                        cameras.Add(device.ID);
                    }
                }
            }

            return cameras.Count;
        }

        /// <summary>
        /// 초과된 Device 갯수
        /// </summary>
        /// <returns></returns>
        public int GetOverflowedCameraCount()
        {
            int assignedCameraCount = GetAssignedCameraCount();
            // For example, 20 channels with 23 enabled assigned cameras gives 3.
            if (SSTotalChannel >= assignedCameraCount)
                return 0;

            return assignedCameraCount - SSTotalChannel;
        }

        /// <summary>
        /// 초과된 Device 목록
        /// </summary>
        /// <returns></returns>
        public SortedBindingList<Device> GetOverflowedCameras()
        {
            // Returns the cameras past the channel limit. The first SSTotalChannel entries in list
            // order are kept as licensed. For example, 23 cameras with 20 channels returns the
            // last 3.
            SortedBindingList<Device> cameras = GetAssignedCameras();
            if (cameras.Count <= SSTotalChannel)
                return new SortedBindingList<Device>();

            for (int i = 0; i < SSTotalChannel; i++)
            {
                cameras.RemoveAt(0);
            }
            return cameras;
        }

        /// <summary>
        /// Can accept login user.
        /// </summary>
        /// <param name="loggedInUsers">The logged in users.</param>
        /// <returns></returns>
        public bool CanAcceptLoginUser(int loggedInUsers)
        {
            // True only while logged-in users are fewer than ClientCount.
            if (!IsActive) return false;

            if (ClientCount <= 0) return false;

            return (ClientCount > loggedInUsers);
        }
        #endregion

    }

    /// <summary>
    /// For UDP VCA License.
    /// </summary>
    public class UDPVCALicenseCapacity : ILicenseCapacity
    {
        #region Fields

        protected License _license;
        protected string _licenseKey;
        protected bool _isFunctionInitialized = false;

        protected int _VCAChannelCount;
        protected string _VCASummery = "";
        protected string _VCAFeatures = string.Empty;
        protected string _VCAExpireDate = string.Empty;

        #endregion

        public UDPVCALicenseCapacity(License license)
        {
            _license = license;
            // The key is copied at construction. A null license throws here.
            _licenseKey = license.LicenseKey;
        }

        #region Properties

        public License License
        {
            get { return _license; }            
        }
        public string LicenseKey
        {
            get { return _licenseKey; }
        }

        //  VCA 관련
        public string VCAActivatedMessage
        {
            get
            {
                // Every getter loads on first use, so values reflect the server state at that
                // moment and are not refreshed afterwards. Initialize forces a reload.
                if (!_isFunctionInitialized) InitFunctionValues();

                // Zero engines means the key was not found, had no engines, or the server is not
                // loaded.
                if (_VCAChannelCount == 0) return "NOT ACTIVATED";
                return "";
            }
        }        
        public bool VCAIsActivated
        {
            get
            {
                if (!_isFunctionInitialized) InitFunctionValues();
                return (_VCAChannelCount > 0);
            }
        }        
        public int VCAChannelCount
        {
            get
            {
                if (!_isFunctionInitialized) InitFunctionValues();
                return _VCAChannelCount;
            }
        }        
        public string VCASummery
        {
            get
            {
                if (!_isFunctionInitialized) InitFunctionValues();
                return _VCASummery;
            }
        }        
        public string VCAFeatures
        {
            get
            {
                if (!_isFunctionInitialized) InitFunctionValues();
                return _VCAFeatures;
            }
        }        
        public string VCAExpireDate
        {
            get
            {
                if (!_isFunctionInitialized) InitFunctionValues();
                return _VCAExpireDate;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The flag is set after loading, so a load that throws leaves it false and the next access
        /// retries.
        /// </summary>
        protected void InitFunctionValues()
        {
            LoadVCALicenseRegistration();
            _isFunctionInitialized = true;
        }

        protected void LoadVCALicenseRegistration()
        {
            // The values are reset first, so a reload that finds no match leaves the defaults:
            // empty strings and zero channels.
            _VCASummery = string.Empty;
            _VCAFeatures = string.Empty;
            _VCAExpireDate = string.Empty;
            _VCAChannelCount = 0;
            
            // Without a server, a storage server or analytics license data, the defaults stay,
            // which reads as not activated.
            if (_license.Server == null || _license.Server.StorageServer == null)
                return;

            VideoAnalysis.UDP.UDPAnalysisLicense vca5License = _license.Server.StorageServer.VCA5License;
            if (vca5License == null)
                return;

            foreach (VideoAnalysis.UDP.UDPAnalysisRegisteredLicense license in vca5License.Licenses)
            {
                // Only the first registered license with the same key is used. The loop always
                // breaks after it, whether or not the date parses.
                if (license.LicenseKey == _license.LicenseKey)
                {
                    _VCASummery = license.Description;
                    _VCAFeatures = license.Features.ToString();
                    _VCAChannelCount = license.NumOfEngine;

                    // The expiry is taken from the description text after "(Exp: " up to the next
                    // ")". When either marker is missing, the summary, features and channel count
                    // are kept and the expiry date stays empty.
                    int start = _VCASummery.IndexOf("(Exp: ", StringComparison.Ordinal) ;
                    if (start == -1)
                        break;

                    // 6 is the length of "(Exp: ", so the substring starts right after it.
                    string dateString = _VCASummery.Substring(start + 6);
                    int end = dateString.IndexOf(')');
                    if (end == -1)
                        break;

                    dateString = dateString.Substring(0, end);
                    //"Thu Oct 25 14:39:20 2007";
                    string[] tokens = dateString.Split(new char[]{' ', ':'});
                    int month = -1;

                    // Any other token count, such as one caused by a double space, leaves the
                    // expiry date empty.
                    if (tokens.Length != 7)
                        break;

                    string[] monthString = new string[]{"Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
                    // The month match is exact and case-sensitive against English three-letter
                    // abbreviations. The index is zero-based, so 1 is added when the date is
                    // built.
                    for (int i1 = 0; i1 < monthString.Length; i1++ )
                    {
                        string s = monthString[i1];
                        if (s == tokens[1])
                        {
                            month = i1;
                            break;
                        }
                    }
                    if (month == -1)
                        break;

                    try
                    {
                        // Non-numeric tokens or out-of-range values throw. The exception is logged
                        // and the expiry stays empty.
                        DateTime dt = new DateTime(Convert.ToInt32(tokens[6]), month + 1,
                                                   Convert.ToInt32(tokens[2]),
                                                   Convert.ToInt32(tokens[3]),                                                   
                                                   Convert.ToInt32(tokens[4]),                                                   
                                                   Convert.ToInt32(tokens[5]));
                        // The date is formatted with the current culture, so the text varies
                        // between machines.
                        _VCAExpireDate = dt.ToString();
                    }
                    catch (Exception ex)
                    {
                        LogWriter.ErrorWrite(GetType(), "Error raised when get expire date. the error is {0}", ex);
                    }
                    break;
                }
            }
        }

        #endregion

        #region ILicenseCapacity Members

        public void Initialize()
        {
            InitFunctionValues();
        }

        #endregion
    }
}
