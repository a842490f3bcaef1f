/*
 * Distinct BaseBusinessException subtype for catching by type; it adds no state, and its
 * constructors hand severity, logging level, caller, message and an optional inner exception
 * straight to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Paired with the protected SerializationInfo constructor, so instances can be rebuilt after
    /// serialization.
    /// </summary>
    [Serializable()]
    public class EntityNotFoundException : BaseBusinessException
	{
        /// <summary>
        /// Overload that forwards a caught exception to the base as callingException.
        /// </summary>
        public EntityNotFoundException (SeverityLevel serverityevel,LoggingLevel level , System.Exception callingException, string Caller , string message) :base(serverityevel,level, callingException, Caller , message )
        {

        }

        /// <summary>
        /// Overload with no inner exception.
        /// </summary>
        public EntityNotFoundException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected EntityNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
