/*
 * Implements the .NET Remoting ITrackingHandler callbacks, which the remoting infrastructure calls
 * when an object is marshaled, unmarshaled or disconnected once the handler is registered with
 * TrackingServices. It also exposes two object-keyed RemotingInfo dictionaries, one for published
 * objects and one for proxies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Services;
using System.Runtime.Remoting;
using System.Security.Permissions;
using System.Runtime.Remoting.Contexts;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Net
{
    public class TrackingHandler : ITrackingHandler
    {
        private Dictionary<object, RemotingInfo> publishedRemoteObjects
            = new Dictionary<object, RemotingInfo>();

        /// <summary>
        /// Returns the live dictionary, so callers add and remove entries directly.
        /// </summary>
        public Dictionary<object, RemotingInfo> PublishedRemoteObjects
        {
            get { return publishedRemoteObjects; }
        }

        private Dictionary<object, RemotingInfo> remoteProxies
            = new Dictionary<object, RemotingInfo>();

        public Dictionary<object, RemotingInfo> RemoteProxies
        {
            get { return remoteProxies; }
        }

        #region ITrackingHandler Members

        /// <summary>
        /// LinkDemand for Infrastructure means any caller that links to these methods must hold
        /// that permission.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public void MarshaledObject(Object obj, ObjRef objRef)
        {
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public void UnmarshaledObject(Object obj, ObjRef objRef)
        {
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public void DisconnectedObject(Object obj)
        {
        }

        #endregion
    }
}
