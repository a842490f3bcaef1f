/*
 * Distinct BaseBusinessException subtype adding no state; every constructor passes its arguments
 * unchanged to the matching base constructor, with or without an inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// The SerializationInfo constructor here is public, so any code can call it, not only the
    /// serialization runtime.
    /// </summary>
    [Serializable()]
    public class NetworkConnectException : BaseBusinessException
    {
        /// <summary>
        /// Overload that forwards a caught exception to the base as callingException.
        /// </summary>
        public NetworkConnectException (SeverityLevel serverityevel,LoggingLevel level , System.Exception callingException, string Caller , string message) :base(serverityevel,level, callingException, Caller , message )
        {

        }

        /// <summary>
        /// Overload with no inner exception.
        /// </summary>
        public NetworkConnectException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public NetworkConnectException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
