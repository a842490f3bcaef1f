/*
 * Watched process for one of the product's own Windows services, identified by service type and
 * IP. Its process name, ID and service name are all derived from WatchableServiceType; the service
 * name is looked up through WatchdogUtil.
 */
using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;


namespace Teldalia.Common.Watchdog
{
    /// <summary>
    /// Native Teldalia process (Media Server, StorageServer, etc).  Only one instance per machine is allowed.
    /// </summary>
    [Serializable]
    public class TeldaliaProcess:WatchedProcess
    {
        #region Constructors

        /// <summary>
        /// Unlike the public constructors, this one leaves IsWindowsService false.
        /// </summary>
        private TeldaliaProcess() { }

        public TeldaliaProcess(string ip, WatchableServiceType serviceType)
            : this(ip, serviceType, null)
        {
        }

        public TeldaliaProcess(string ip, WatchableServiceType serviceType, Server serverRecord)
        {
            this.IP = ip;
            this.WatchableServiceType = serviceType;
            this.ServerRecord = serverRecord;

            // Marks the process as a Windows service, so the base class's UpdateServiceValues
            // queries the service controller for it.
            this.IsWindowsService = true;
        }

        #endregion

        #region Properties
        public override WatchedProcessType ProcessType
        {
            get { return WatchedProcessType.WatchableService; }
        }

        public override string ProcessID
        {
            get { return this.WatchableServiceType.ToString() + " [" + this.IP + "]"; }
        }

        public Server ServerRecord
        {
            get;
            set;
        }

        public WatchableServiceType WatchableServiceType
        {
            get;
            set;
        }

        public override string ProcessName
        {
            get { return this.WatchableServiceType.ToString(); }
        }

        public override string ServiceName
        {
            get
            {
                return WatchdogUtil.GetServiceName(this.WatchableServiceType);
            }
            // Assignments are discarded, because the name always comes from the service type; the
            // ServiceName copied in by the base Copy therefore has no effect here. A type without
            // an executable path gives an empty name.
            set { }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Constructs the copy with the IP, service type and server record first, then runs the
        /// base Copy for the remaining settings, rules and status.
        /// </summary>
        public override WatchedProcess Clone(bool includeStatusData)
        {
            TeldaliaProcess mproc = new TeldaliaProcess(this.IP, 
                this.WatchableServiceType, this.ServerRecord);
            this.Copy(mproc, includeStatusData);

            return mproc;
        }
        #endregion
    }
}
