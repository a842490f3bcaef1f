// Stands in for the security-session API of Belikov.GenuineChannels (Security, Connection,
// Security.ZeroProofAuthorization): the parameters a caller sets for the remote calls it makes
// on its thread (timeout, connection name) and the session a server call runs in.
using System;
using Belikov.GenuineChannels.Connection;

namespace Belikov.GenuineChannels.Connection
{
    public enum GenuineConnectionType
    {
        Persistent,
    }
}

namespace Belikov.GenuineChannels.Security
{
    [Flags]
    public enum SecuritySessionAttributes
    {
        None = 0,
        DeriveSecurityContextFromCurrent = 1,
    }

    /// <summary>Parameters of the remote calls made under a <see cref="SecurityContextKeeper"/>.</summary>
    public class SecuritySessionParameters
    {
        public SecuritySessionParameters(string name, SecuritySessionAttributes attributes, TimeSpan invocationTimeout)
            : this(name, attributes, invocationTimeout, GenuineConnectionType.Persistent, null, TimeSpan.MinValue)
        {
        }

        public SecuritySessionParameters(string name, SecuritySessionAttributes attributes, TimeSpan invocationTimeout,
            GenuineConnectionType connectionType, string connectionName, TimeSpan closeAfterInactivity)
        {
            Name = name;
            Attributes = attributes;
            Timeout = invocationTimeout;
            ConnectionType = connectionType;
            ConnectionName = connectionName;
            CloseAfterInactivity = closeAfterInactivity;
        }

        public string Name { get; private set; }
        internal SecuritySessionAttributes Attributes { get; private set; }
        /// <summary>Invocation timeout; TimeSpan.MinValue means the channel's own.</summary>
        internal TimeSpan Timeout { get; private set; }
        internal GenuineConnectionType ConnectionType { get; private set; }
        internal string ConnectionName { get; private set; }
        internal TimeSpan CloseAfterInactivity { get; private set; }
    }

    public static class SecuritySessionServices
    {
        private static readonly SecuritySessionParameters defaultContext =
            new SecuritySessionParameters("/Genuine/Default", SecuritySessionAttributes.None, TimeSpan.MinValue);

        public static SecuritySessionParameters DefaultContext
        {
            get { return defaultContext; }
        }

        [ThreadStatic]
        private static SecuritySessionParameters current;

        /// <summary>The parameters set on this thread by the innermost keeper, or null.</summary>
        internal static SecuritySessionParameters Current
        {
            get { return current; }
            set { current = value; }
        }
    }

    /// <summary>
    /// Sets the security-session parameters for the calls made on this thread until disposed.
    /// With DeriveSecurityContextFromCurrent a timeout left at TimeSpan.MinValue is taken from the
    /// parameters already in force.
    /// </summary>
    public class SecurityContextKeeper : IDisposable
    {
        private readonly SecuritySessionParameters previous;
        private bool disposed;

        public SecurityContextKeeper(SecuritySessionParameters parameters)
        {
            previous = SecuritySessionServices.Current;
            if ((parameters.Attributes & SecuritySessionAttributes.DeriveSecurityContextFromCurrent) != 0
                && parameters.Timeout == TimeSpan.MinValue && previous != null)
            {
                parameters = new SecuritySessionParameters(parameters.Name, parameters.Attributes, previous.Timeout,
                    previous.ConnectionType, previous.ConnectionName, previous.CloseAfterInactivity);
            }
            SecuritySessionServices.Current = parameters;
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            SecuritySessionServices.Current = previous;
        }
    }

    /// <summary>The security session a server-side call came in under (named by the caller).</summary>
    public class SecuritySession
    {
        internal SecuritySession(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }
    }
}

namespace Belikov.GenuineChannels.Security.ZeroProofAuthorization
{
    /// <summary>Gives the password of a login for the zero-proof authorization.</summary>
    public interface IAuthorizationManager
    {
        string GetPassword(object loginName);
    }
}

namespace Belikov.GenuineChannels
{
    /// <summary>A failure of the channel itself (no reply, connection closed), as callers catch it
    /// apart from the remoting errors of the called object.</summary>
    [Serializable]
    public class OperationException : Exception
    {
        public OperationException(string message) : base(message) { }
        protected OperationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}

namespace Belikov.GenuineChannels.GenuineExceptions
{
    /// <summary>The remote host gave no reply within the invocation timeout.</summary>
    [Serializable]
    public class ServerDidNotReply : OperationException
    {
        public ServerDidNotReply(string message) : base(message) { }
        protected ServerDidNotReply(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    /// <summary>The connection was closed because it stayed inactive too long.</summary>
    [Serializable]
    public class ConnectionClosedAfterTimeout : OperationException
    {
        public ConnectionClosedAfterTimeout(string message) : base(message) { }
        protected ConnectionClosedAfterTimeout(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
