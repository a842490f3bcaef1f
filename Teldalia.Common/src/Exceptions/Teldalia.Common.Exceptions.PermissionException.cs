/*
 * Separate BaseBusinessException subtype for catching by type; it holds no fields, and its
 * constructors forward severity, logging level, caller, message and an optional inner exception
 * directly to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// The matching SerializationInfo constructor is public and only defers to the base when an
    /// instance is rebuilt.
    /// </summary>
    [Serializable()]
	public class PermissionException : BaseBusinessException
	{
        /// <summary>
        /// Overload for wrapping a caught exception as callingException.
        /// </summary>
        public PermissionException (SeverityLevel serverityevel,LoggingLevel level , System.Exception callingException, string Caller , string message) :base(serverityevel,level, callingException, Caller , message )
        {

        }

        /// <summary>
        /// Overload with no inner exception.
        /// </summary>
        public PermissionException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public PermissionException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
