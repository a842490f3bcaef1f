using System;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// Health Check Event argument
    /// </summary>
    public class HealthCheckEventArgs : EventArgs
    {
        private HealthCheckMessage message;
        private object messageParam;

        /// <summary>
        /// An contructor for HealthCheckMessage
        /// </summary>
        /// <param name="type"></param>
        public HealthCheckEventArgs(HealthCheckMessage type, object param)
        {
            message = type;
            messageParam = param;
        }

        public HealthCheckMessage Message
        {
            get { return message; }
        }

        public object Param
        {
            get { return messageParam; }
        }
    }
}
