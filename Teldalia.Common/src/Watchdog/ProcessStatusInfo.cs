using System;

namespace Teldalia.Common.Watchdog
{
    /// <summary>
    /// Information about the process current status.  Typically this info is collected by the managed process by invoking a diagnostics call on 
    /// this process.
    /// </summary>
    /// <remarks>
    /// It is important to maintain a serializable object here so it can be called remotely.
    /// </remarks>
    [Serializable]
    public class ProcessStatusInfo
    {
        /// <summary>
        /// The overloads default missing text to an empty string and missing data to null.
        /// </summary>
        public ProcessStatusInfo(ProcessStatus status)
            : this(status, "", "", "")
        {
        }

        public ProcessStatusInfo(ProcessStatus status, string message)
            : this(status, message, null, "", "")
        {
        }

        public ProcessStatusInfo(ProcessStatus status, string message, object data)
            : this(status, message, data, "", "")
        {
        }

        public ProcessStatusInfo(ProcessStatus status, string message, string ip, string processID)
            : this(status, message, null, ip, processID)
        {
        }

        /// <summary>
        /// The timestamp is local time at creation, not the time the status happened.
        /// </summary>
        public ProcessStatusInfo(ProcessStatus status, string message, object data, string ip, string processID)
        {
            this.Status = status;
            this.StatusMessage = message;
            this.Data = data;
            this.Timestamp = DateTime.Now;
            this.IP = ip;
            this.ProcessID = processID;
        }

        #region Properties

        public ProcessStatus Status
        {
            get;
            set;
        }

        public string StatusMessage
        {
            get;
            set;
        }

        public DateTime Timestamp
        {
            get;
            set;
        }

        public string IP
        {
            get;
            set;
        }

        public string ProcessID
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized with the object, so anything stored here must also be serializable for remote
        /// calls.
        /// </summary>
        public object Data
        {
            get;
            set;
        }

        #endregion
    }
}
