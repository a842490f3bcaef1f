/*
 * Works out which license governs this installation and answers license questions for cameras,
 * servers, login users and recording. CurrentLicense either returns the license given to the
 * constructor or scans the data store's License entities for the first TRIUMi license whose
 * Pelnelia capacity kind is General or OldGeneral. Most other members read their answer from that
 * license's GeneralLicenseCapacity. GetRequiredRecordLicense ties the rest together: it compares
 * camera room in the current capacity with the device's needs, then uses IsRequireNVRALicense and
 * GetPelneliaLicense to decide whether an NVRA license must cover the device.
 */
using System;
using Teldalia.Common.Data.Licenses;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.UnmanagedLibraries;
using Teldalia.Common.Protocols;
using Teldalia.Common.IPFinder;
using Teldalia.Common.Client;

namespace Teldalia.Common.Data
{
    public class LicenseManager
    {
        #region Private Variables
        /// <summary>
        /// Fixed license from the constructor; when null, CurrentLicense looks the license up in
        /// the data store on every read.
        /// </summary>
        private License curLicense = null;
        /// <summary>
        /// Store that supplies License and Server lists; it is also handed to licenses that lack
        /// one and to the settings and discovery helpers.
        /// </summary>
        private IDataStore data = null;
        #endregion

        public LicenseManager(IDataStore dataStore) : this(null, dataStore)
        {
        }

        /// <summary>
        /// Passing a license pins CurrentLicense to it; passing null makes each read of
        /// CurrentLicense search the data store.
        /// </summary>
        public LicenseManager(Entities.License license, IDataStore dataStore)
        {
            this.curLicense = license;
            this.data = dataStore;
        }

        #region Public Properties

        public License CurrentLicense
        {
            get
            {
                if (this.curLicense != null)
                    return this.curLicense;

                // Nothing is cached, so every property below that reads CurrentLicense scans the
                // license list again.
                foreach (License license in this.data.GetEntityList<License>())
                {
                    // Licenses loaded without a store are attached to this manager's store before
                    // their capacity is read.
                    if (license.DataStore == null)
                        license.DataStore = this.data;

                    if (license.LicenseType == LicenseType.TRIUMi)
                    {
                        // The double cast goes through object, so a capacity that does not
                        // implement IPelneliaLicenseCapacity throws InvalidCastException instead
                        // of being skipped.
                        IPelneliaLicenseCapacity cap = (IPelneliaLicenseCapacity)(object)license.Capacity;

                        // The first match in list order wins; both General and OldGeneral count as
                        // the current license.
                        if (cap.Kind == LicenseKinds.General || cap.Kind == LicenseKinds.OldGeneral)
                        {
                            return license;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// The "as" cast yields null when the current capacity is not a GeneralLicenseCapacity; the
        /// members that use it do not check for this.
        /// </summary>
        public GeneralLicenseCapacity CurrentCapacity
        {
            get
            {
                return (this.CurrentLicense.Capacity as GeneralLicenseCapacity);
            }
        }

        public Boolean IsBundle
        {
            get
            {
                if (this.CurrentLicense == null)
                    return false;

                return this.CurrentCapacity.IsBundle;
            }
        }

        public bool IsVMS
        {
            get
            {
                if (this.CurrentLicense == null)
                    return false;

                return this.CurrentCapacity.IsVMS;
            }
        }

        public Boolean HaveLicense
        {
            get
            {
                if (this.CurrentLicense == null)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// A non-trial license is always valid here; a trial license is valid only while
        /// RemainingTrialDays is above zero, so 0 or a negative count gives false.
        /// </summary>
        public Boolean HaveValidLicense
        {
            get
            {
                if (this.CurrentLicense == null ||
                    (this.CurrentCapacity.IsTrialLicense == true &&
                        this.CurrentLicense.RemainingTrialDays <= 0))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Checks the whole store rather than CurrentLicense, so any UDPVCAPCOpen license gives
        /// true whatever the current license is.
        /// </summary>
        public Boolean HaveVCALicense
        {
            get
            {
                foreach (License license in this.data.GetEntityList<License>())
                {
                    if (license.LicenseType == LicenseType.UDPVCAPCOpen)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public Boolean CanMakeEnableCamera
        {
            get
            {
                return this.CurrentCapacity.CanMakeEnableCamera;
            }
        }

        protected SortedBindingList<Server> StorageServers
        {
            get
            {
                return this.data.GetEntityList<Server>().Filter(EntityField.Server_ServerType,
                    ServerType.StorageServer);
            }
        }

        public bool CanMakeEnableSS
        {
            get
            {
                return this.CurrentCapacity.CanMakeEnableSS;
            }
        }

        #endregion

        #region Public Methods

        #region License

        /// <summary>
        /// Returns the first TRIUMi license whose capacity kind equals kind, or null when none
        /// matches.
        /// </summary>
        public License GetPelneliaLicense(LicenseKinds kind)
        {
            License target = null;

            foreach (License license in this.data.GetEntityList<License>())
            {
                if (license.LicenseType == LicenseType.TRIUMi)
                {
                    IPelneliaLicenseCapacity cap = (IPelneliaLicenseCapacity)(object)license.Capacity;

                    if (cap.Kind == kind)
                    {
                        target = license;
                        break;
                    }
                }
            }

            return target;
        }

        public Int32 GetOverflowedCameraCount()
        {
            return this.CurrentCapacity.GetOverflowedCameraCount();
        }

        public SortedBindingList<Device> GetOverflowedCameras()
        {
            return this.CurrentCapacity.GetOverflowedCameras();
        }

        public Int32 GetRegisteredCameraCount()
        {
            return this.CurrentCapacity.GetCameraCount();
        }

        public Int32 GetAssignedCameraCount()
        {
            return this.CurrentCapacity.GetAssignedCameraCount();
        }

        public Int32 GetRemainCameraCount()
        {
            return this.CurrentCapacity.GetRemainCameraCount();
        }

        public Int32 GetOverflowedSSCount()
        {
            return this.CurrentCapacity.GetOverflowedServerCount();
        }
        #endregion

        public Boolean CanAcceptLoginUser(Int32 loggedInUsers)
        {
            return this.CurrentCapacity.CanAcceptLoginUser(loggedInUsers);
        }

        public Boolean IsServerAvailable(Server server)
        {
            // A server counts as available only when a current license exists, its capacity is
            // active and the server is enabled.
            return (this.CurrentLicense != null && this.CurrentCapacity.IsActive && server.Enabled == true);
        }

        public Boolean IsDeviceAvailable(Camera camera)
        {
            return this.IsDeviceAvailable(camera.Device);
        }

        public Boolean IsDeviceAvailable(Device device)
        {
            return (this.CurrentLicense != null && this.CurrentCapacity.IsActive &&
                device.Enabled == true);
        }

        /// <summary>
        /// Outside a bundle no NVRA license is ever required. Inside one, a device whose maker
        /// matches the configured OEM name needs none, and the two paired OEM names also excuse
        /// each other's devices. Any other case returns true.
        /// </summary>
        public Boolean IsRequireNVRALicense(Device device)
        {
            if (this.IsBundle == false)
                return false;

            // These defaults stay in use only if the settings manager leaves the values unset. The
            // timeout is passed on as RecvTimeout for the device query.
            String OEMName = String.Empty;
            Int32 recvTimeout = 10000;

            using (SystemSettingsManager ssMgr = new SystemSettingsManager(this.data as IDataService))
            {
                OEMName = ssMgr.General_OEMName;
                recvTimeout = ssMgr.General_OnvifDeviceInfoRecvTimeout;
            }

            // The device type ID decides whether the manufacturer is asked live from the device or
            // taken from stored data.
            switch (device.NetworkDeviceModel.DSIDeviceTypeID)
            {
                // For device type 4116 the device is queried through OnvifDiscovery with its
                // stored address, port and credentials.
                case 4116:
                    {
                        using (OnvifDiscovery onvifMgr = new OnvifDiscovery(this.data))
                        {
                            NetworkDeviceInformation newInfo = new NetworkDeviceInformation();

                            newInfo.IPAddress = device.IP;
                            newInfo.CommandPort = device.Port;
                            newInfo.LoginName = device.LoginName;
                            newInfo.LoginPassword = device.Password;
                            onvifMgr.RecvTimeout = recvTimeout;

                            // Fills newInfo in place; the manufacturer name it reports takes
                            // priority over the stored one.
                            onvifMgr.UpdateDeviceInformation(newInfo);

                            // Falls back to the stored manufacturer name when the device reports
                            // no name or an empty one.
                            String manName = String.IsNullOrEmpty(newInfo.ManufacturerName) ?
                                device.Manufacturer.Name : newInfo.ManufacturerName;

                            // This branch tests whether the name starts with the OEM name,
                            // ignoring case. For example, a reported name of "OEMName Corp" with
                            // OEMName "oemname" returns false.
                            if (manName.IndexOf(OEMName, 0, StringComparison.OrdinalIgnoreCase) == 0)
                                return false;
                            else if (String.Equals(OEMName, "Incon", StringComparison.OrdinalIgnoreCase) == true)
                                return !(manName.IndexOf("win4net", 0, StringComparison.OrdinalIgnoreCase) == 0);
                            else if (String.Equals(OEMName, "win4net", StringComparison.OrdinalIgnoreCase) == true)
                                return !(manName.IndexOf("Incon", 0, StringComparison.OrdinalIgnoreCase) == 0);
                        }

                        // Reached when neither the OEM name nor its paired name matches the
                        // device's manufacturer.
                        return true;
                    }
                // Device type 65535 always requires the license; no manufacturer check is made.
                case 65535:
                    return true;
                default:
                    // Unlike the 4116 branch, this uses a whole-string comparison, ignoring case,
                    // against the stored manufacturer name.
                    if (String.Equals(OEMName, device.Manufacturer.Name, StringComparison.OrdinalIgnoreCase) == true)
                        return false;
                    else if (String.Equals(OEMName, "Incon", StringComparison.OrdinalIgnoreCase) == true)
                        return !String.Equals("win4net", device.Manufacturer.Name, StringComparison.OrdinalIgnoreCase);
                    else if (String.Equals(OEMName, "win4net", StringComparison.OrdinalIgnoreCase) == true)
                        return !String.Equals("Incon", device.Manufacturer.Name, StringComparison.OrdinalIgnoreCase);
                    // When no rule matches, control leaves the switch and reaches the final return
                    // true.
                    break;
            }

            return true;
        }

        public LicenseKinds GetRequiredRecordLicense(Device device)
        {
            return this.GetRequiredRecordLicense(device, 0);
        }

        /// <summary>
        /// Returns General when the current license lacks camera room, NVRA when an NVRA license is
        /// required but missing or short of room, and Undefined otherwise.
        /// </summary>
        public LicenseKinds GetRequiredRecordLicense(Device device, Int32 addedCameraCount)
        {
            // A camera needs 1 slot. An IP device needs addedCameraCount when that is positive, or
            // else its maximum number of analog child cameras. Any other device needs 0. For
            // example, an IP device with 8 analog channels and addedCameraCount 0 needs 8.
            Int32 requiredCameraCount = device.IsCamera == true ? 1 :
                device.IsIPDevice == true ? (addedCameraCount > 0 ? addedCameraCount :
                device.GetMaxChildDeviceCount(TeldaliaNodeType.AnalogCamera)) : 0;

            // Devices that need no camera slots never need a license.
            if (requiredCameraCount <= 0)
                return LicenseKinds.Undefined;

            // The General check runs first. With 8 required and 5 remaining, the answer is General
            // even if an NVRA license would also be required.
            if (this.GetRemainCameraCount() < requiredCameraCount)
                return LicenseKinds.General;

            // The NVRA rule is judged on the parent network device, whose type ID and manufacturer
            // apply to all of its cameras.
            Device nwDevice = device.GetNetworkDevice();

            if (this.IsRequireNVRALicense(nwDevice) == true)
            {
                // Returns NVRA when no NVRA license exists, or when one exists but has fewer
                // remaining cameras than required, such as 3 remaining against 8 required.
                License license = this.GetPelneliaLicense(LicenseKinds.NVRA);

                if (license == null ||
                    ((NVRALicenseCapacity)(object)license.Capacity).GetRemainCameraCount() < requiredCameraCount)
                    return LicenseKinds.NVRA;
            }

            // The general capacity has room and either no NVRA license is needed or the NVRA
            // license has room.
            return LicenseKinds.Undefined;
        }
        #endregion
    }
}
