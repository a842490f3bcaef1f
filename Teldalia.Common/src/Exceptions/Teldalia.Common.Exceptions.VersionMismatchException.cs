using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Raised when a caller names something (an entity field, a type) that this version of the
    /// server does not know, so caller and server are of different versions. Serializable, so a
    /// remoting call hands it back to the caller as this type.
    /// </summary>
    [Serializable()]
    public class VersionMismatchException : BaseBusinessException
    {
        public VersionMismatchException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {
        }

        protected VersionMismatchException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
