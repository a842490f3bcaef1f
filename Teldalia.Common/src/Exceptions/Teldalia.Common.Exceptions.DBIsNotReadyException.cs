/*
 * Gives callers a distinct BaseBusinessException type to throw and catch; it adds no state, and
 * each constructor passes its arguments unchanged to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Together with the public SerializationInfo constructor, this lets the serialization runtime
    /// rebuild instances, with all restoring done by the base.
    /// </summary>
    [Serializable()]
    public class DBIsNotReadyException : BaseBusinessException
	{

        /// <summary>
        /// Overload for wrapping a caught exception, which reaches the base as callingException.
        /// </summary>
        public DBIsNotReadyException (SeverityLevel serverityevel,LoggingLevel level , System.Exception callingException, string Caller , string message) :base(serverityevel,level, callingException, Caller , message )
        {

        }

        /// <summary>
        /// Overload for a condition detected directly, with no inner exception.
        /// </summary>
        public DBIsNotReadyException(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public DBIsNotReadyException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
