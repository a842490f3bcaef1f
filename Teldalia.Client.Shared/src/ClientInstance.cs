using System;
using System.Collections.Generic;
using Teldalia.Common.Generic;
using Teldalia.Client.Shared.Interfaces;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// Remoting endpoint called by another process of this client. IsAlive confirms a running
    /// instance; PassStartRequest hands the arguments to Global.PassAppStartRequest here.
    /// </summary>
    [Serializable]
    public class ClientInstance : MarshalByRefObject, IClientInstance
    {
        #region IClientInstance Members

        /// <summary>
        /// Ping function
        /// </summary>
        public bool IsAlive()
        {
            return (true);
        }

        /// <summary>
        /// Passes the start request.
        /// </summary>
        /// <param name="commandLineArgs">The command line args.</param>
        public bool PassStartRequest(List<string> commandLineArgs)
        {
            return Global.PassAppStartRequest(commandLineArgs);
        }

        #endregion
    }
}
