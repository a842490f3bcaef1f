/*
 * BaseBusinessException subtype whose public constructors take only severity, a message and an
 * optional inner exception; the logging level is always fixed at Production and the caller is
 * always an empty string.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Deserialized instances go through the protected SerializationInfo constructor, which only
    /// defers to the base.
    /// </summary>
    [Serializable]
    public class RemotingServiceException : BaseBusinessException
    {
        /// <summary>
        /// The caught exception is handed to the base as callingException.
        /// </summary>
        public RemotingServiceException(SeverityLevel serverityevel, System.Exception callingException, string message) : base(serverityevel, LoggingLevel.Production, callingException, "", message)
        {
        }

        /// <summary>
        /// Overload with no inner exception.
        /// </summary>
        public RemotingServiceException(SeverityLevel serverityevel, string message) : base(serverityevel, LoggingLevel.Production, "", message)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected RemotingServiceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
