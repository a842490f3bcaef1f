/*
 * Copies an EmergencyAgent entity's ID, description and network endpoint (host name, IP, port)
 * into a serializable LogBase record; no name is taken from the entity. Each setter skips the
 * assignment when the value already equals the stored one.
 */
using Teldalia.Common.Entities;
using System;

namespace Teldalia.Common.Logs
{
    [Serializable]
    public class LogEmergencyAgent : LogBase
    {
        private string hostName;
        private string ip;
        private int port;

        public LogEmergencyAgent()
            : base()
        {

        }
        /// <summary>
        /// Writes the base id and description fields directly and leaves name as LogBase's
        /// parameterless constructor left it. A null emergencyAgent throws on the first read.
        /// </summary>
        public LogEmergencyAgent(EmergencyAgent emergencyAgent)
        {
            this.id = emergencyAgent.ID;
            this.description = emergencyAgent.Description;
            this.hostName = emergencyAgent.HostName;
            // The IP and host name are copied as given, with no parsing or validation.
            this.ip = emergencyAgent.IP;
            this.port = emergencyAgent.Port;
        }
        public LogEmergencyAgent(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        public string HostName
        {
            get { return this.hostName; }
            set
            {
                if (this.hostName == value)
                {
                    return;
                }
                this.hostName = value;
            }
        }
        /// <summary>
        /// Địa chỉ IP
        /// </summary>
        public string IP
        {
            get { return this.ip; }
            set
            {
                if (this.ip == value)
                {
                    return;
                }
                this.ip = value;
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
