/*
 * Distinct BaseBusinessException subtype that adds no state; each constructor forwards severity,
 * logging level, caller, message and, optionally, an inner exception unchanged to the matching
 * base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// The SerializationInfo constructor here is public, so code other than the serialization
    /// runtime may call it.
    /// </summary>
    [Serializable()]
    public class UserAuthenticationException : BaseBusinessException
    {
        /// <summary>
        /// Overload that forwards a caught exception to the base as callingException.
        /// </summary>
        public UserAuthenticationException (SeverityLevel serverityevel,LoggingLevel level , System.Exception callingException, string Caller , string message) :base(serverityevel,level, callingException, Caller , message )
        {

        }

        /// <summary>
        /// Overload with no inner exception.
        /// </summary>
        public UserAuthenticationException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public UserAuthenticationException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
