/*
 * Separate BaseBusinessException subtype that adds no fields; both public constructors forward
 * severity, logging level, caller and message unchanged to the base, and one also passes the
 * triggering exception.
 */
using System;
using System.Runtime.Serialization;

namespace Teldalia.Common.Exceptions
{
    /// <summary>
    /// Summary description for DataAccessError.
    /// </summary>
    [Serializable()]
    public class DataAccessError : BaseBusinessException
    {

        /// <summary>
        /// Prefer this overload when rethrowing a caught exception, so it reaches the base as
        /// callingException.
        /// </summary>
        public DataAccessError (SeverityLevel serverityevel,LoggingLevel level , System.Exception callingException, string Caller , string message) :base(serverityevel,level, callingException, Caller , message )
        {

        }

        /// <summary>
        /// Overload for errors detected directly, with no inner exception; the protected
        /// serialization constructor below is only reachable from derived classes and the
        /// serialization runtime.
        /// </summary>
        public DataAccessError(SeverityLevel serverityevel, LoggingLevel level, string Caller, string message)
            : base(serverityevel, level, Caller, message)
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DataAccessError(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
