using System;

using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.StorageServer.Interfaces;

namespace Teldalia.Servers.StorageServer.Services
{
    /// <summary>
    /// Published as SSActionHandler.rem: the Media Control Server hands it the actions to be run on
    /// this storage server, and they are run by the server proxy's sub systems.
    /// </summary>
    public class SSActionHandler : MarshalByRefForever, IRemoteActionHandler
    {
        private const double SERVICE_VERSION = 1.0;

        private ISSGatewayProxy _gatewayProxy;
        private ISSServerProxy _serverProxy;

        public SSActionHandler(ISSGatewayProxy gatewayProxy, ISSServerProxy serverProxy)
        {
            this._gatewayProxy = gatewayProxy;
            this._serverProxy = serverProxy;
        }

        public ActionHandlerType ActionHandlerType
        {
            get { return ActionHandlerType.SS; }
        }

        public bool ExecuteAction(ActionMessage actionMessage)
        {
            return this._serverProxy.ExecuteAction(actionMessage);
        }

        public bool IsAlive()
        {
            return true;
        }

        public double GetVersion()
        {
            return SERVICE_VERSION;
        }
    }
}
