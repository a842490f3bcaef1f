/*
 * BaseBusinessException subtype that carries nothing of its own; its constructors forward
 * severity, logging level, caller, message and, when given, an inner exception unchanged to the
 * base constructors.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Works with the protected SerializationInfo constructor so serialized instances can be
    /// rebuilt.
    /// </summary>
    [Serializable()]
	public class InvalidRequestException : BaseBusinessException
    {
        /// <summary>
        /// Use when wrapping a caught exception, passed on as callingException.
        /// </summary>
        public InvalidRequestException (SeverityLevel serverityevel,LoggingLevel level , System.Exception callingException, string Caller , string message) :base(serverityevel,level, callingException, Caller , message )
        {

        }

        /// <summary>
        /// Use when there is no underlying exception.
        /// </summary>
        public InvalidRequestException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected InvalidRequestException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
