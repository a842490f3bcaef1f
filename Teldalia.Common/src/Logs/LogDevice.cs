/*
 * Snapshots a Device entity into a serializable log record. It copies the device's scalar values
 * and wraps its parent device, custom group and storage server in their own log types, so the
 * fields declared here hold no entity references. Each property setter compares the new value with
 * the stored one and returns early when they are equal.
 */
using Teldalia.Common.Entities;
using System;

namespace Teldalia.Common.Logs
{
    [Serializable]
    public class LogDevice : LogBase
    {
        /// <summary>
        /// Set only when the entity has a parent; otherwise it stays null.
        /// </summary>
        private LogDevice parentDevice;
        private LogCustomGroup customGroup;
        /// <summary>
        /// Built from the Server of the device's StorageServer, not from the device itself.
        /// </summary>
        private LogServer server;
        private int channelNo;
        private string deviceModelName;
        /// <summary>
        /// Exposed as LocationName rather than SiteName.
        /// </summary>
        private string siteName;
        private string netAddress;
        private int port;

        public LogDevice()
            : base()
        {

        }
        /// <summary>
        /// Reads everything from deviceEntity, which must not be null. LogBase's parameterless
        /// constructor runs first, implicitly.
        /// </summary>
        public LogDevice(Device deviceEntity)
        {
            this.id = deviceEntity.DeviceID;
            this.name = deviceEntity.DeviceName;
            // Goes through the Description property, while ID and name are written to the base
            // fields directly.
            this.Description = deviceEntity.Description;
            if (deviceEntity.ParentDevice != null)
            {
                // Recurses up the parent chain: each ancestor becomes its own LogDevice, ending at
                // the first device whose ParentDevice is null.
                this.parentDevice = new LogDevice(deviceEntity.ParentDevice);
            }
            if (deviceEntity.CustomGroup != null)
            {
                this.customGroup = new LogCustomGroup(deviceEntity.CustomGroup);
            }
            // Both links must be present; a device that has a StorageServer but no Server gets a
            // null server, just like one without storage.
            if (deviceEntity.StorageServer != null && deviceEntity.StorageServer.Server != null)
            {
                this.server = new LogServer(deviceEntity.StorageServer.Server);
            }
            this.channelNo = deviceEntity.ChannelNo;
            this.deviceModelName = deviceEntity.DeviceModelName;
            this.siteName = deviceEntity.SiteName;
            this.netAddress = deviceEntity.NetAddress;
            this.port = deviceEntity.Port;
        }
        /// <summary>
        /// LogBase restores its state from info; this constructor body reads nothing more.
        /// </summary>
        public LogDevice(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public LogDevice ParentDevice
        {
            get
            {
                return this.parentDevice;
            }
            set
            {
                if (this.parentDevice == value)
                {
                    return;
                }
                this.parentDevice = value;
            }
        }
        public LogCustomGroup CustomGroup
        {
            get
            {
                return this.customGroup;
            }
            set
            {
                if (this.customGroup == value)
                {
                    return;
                }
                this.customGroup = value;
            }
        }
        public LogServer Server
        {
            get
            {
                return this.server;
            }
            set
            {
                if (this.server == value)
                {
                    return;
                }
                this.server = value;
            }
        }
        /// <summary>
        /// kênh
        /// </summary>
        public int ChannelNo
        {
            get { return this.channelNo; }
            set
            {
                if (this.channelNo == value) return;
                this.channelNo = value;
            }
        }
        public string DeviceModelName
        {
            get { return this.deviceModelName; }
            set
            {
                // String == compares contents, so setting an equal but distinct string leaves the
                // stored instance unchanged.
                if (this.deviceModelName == value)
                {
                    return;
                }
                this.deviceModelName = value;
            }
        }
        public string LocationName
        {
            // Reads and writes the siteName field copied from the entity's SiteName.
            get { return this.siteName; }
            set
            {
                if (this.siteName == value)
                {
                    return;
                }
                this.siteName = value;
            }
        }
        /// <summary>
        /// Địa chỉ IP
        /// </summary>
        public string NetAddress
        {
            get { return this.netAddress; }
            set
            {
                if (this.netAddress == value)
                {
                    return;
                }
                this.netAddress = value;
            }
        }
        /// <summary>
        /// cổng
        /// </summary>
        public int Port
        {
            get
            {
                return this.port;
            }
            set
            {
                if (this.port == value)
                {
                    return;
                }
                this.port = value;
            }
        }
    }
}
